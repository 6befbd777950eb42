/*
 * Runs find and replace on an AnnotationEditor from a dialog. Each action handler first checks
 * through validatorFind that the find box is not empty. It then passes the find text, the
 * replacement text for replace actions, and options freshly read from the four check boxes to the
 * editor. Results are shown only in labelStatus, and the handlers keep no state of their own
 * between clicks.
 */
using System;
using System.Windows.Forms;
using AnnotationPro.Logic;

namespace AnnotationPro.Presentation
{
    public partial class FormFindReplace : Form
    {
        public FormFindReplace()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be assigned before any action button is clicked, since every handler except Close
        /// calls it without a null check.
        /// </summary>
        public AnnotationEditor AnnotationEditor { get; set; }

        /// <summary>
        /// Built anew on each read, so toggling a check box between clicks changes the very next
        /// search.
        /// </summary>
        FindReplaceOptions Options
        {
            get
            {
                return new FindReplaceOptions()
                {
                    MatchCase = checkMatchCase.Checked,
                    FindWholeWordsOnly = checkWholeWords.Checked,
                    MatchPrefix = checkMatchPrefix.Checked,
                    MatchSuffix = checkMatchSuffix.Checked
                };
            }
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            // A false result ends the handler before the editor is touched.
            if (!validatorFind.ValidateWithWarning()) return;

            // Each click moves on to the next match after the selected segment.
            SegmentObject segment = AnnotationEditor.Find(textBoxFind.Text, Options);
            labelStatus.Text = segment == null ? "Not found." : string.Empty;
        }

        private void buttonFindAll_Click(object sender, EventArgs e)
        {
            if (!validatorFind.ValidateWithWarning()) return;

            // Shows only the number of matches: four matches give "4 found."
            labelStatus.Text = AnnotationEditor.FindAll(textBoxFind.Text, Options).Count + " found.";
        }

        private void buttonReplace_Click(object sender, EventArgs e)
        {
            if (!validatorFind.ValidateWithWarning()) return;

            // Replaces in the selected segments, then the editor finds the next match.
            AnnotationEditor.Replace(textBoxFind.Text, textBoxReplace.Text, Options);
            labelStatus.Text = string.Empty;
        }

        private void buttonReplaceAll_Click(object sender, EventArgs e)
        {
            if (!validatorFind.ValidateWithWarning()) return;

            AnnotationEditor.ReplaceAll(textBoxFind.Text, textBoxReplace.Text, Options);
            labelStatus.Text = string.Empty;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
