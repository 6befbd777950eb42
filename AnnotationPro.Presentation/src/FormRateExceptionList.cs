using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Edits the labels left out of the speech rate, one label a line. The list is replaced only
    /// on OK; after Cancel it is the list the form was given.
    /// </summary>
    public partial class FormRateExceptionList : Form
    {
        private List<string> rateExceptionList;

        public FormRateExceptionList()
        {
            InitializeComponent();
        }

        public List<string> RateExceptionList
        {
            get => rateExceptionList;
            set
            {
                rateExceptionList = value;
                textBoxList.Lines = value?.ToArray();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            rateExceptionList = textBoxList.Lines.Where(line => line != string.Empty).ToList();
            DialogResult = DialogResult.OK;
        }
    }
}
