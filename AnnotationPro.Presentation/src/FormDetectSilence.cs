using System;
using System.Windows.Forms;
using AnnotationPro.Logic;

namespace AnnotationPro.Presentation
{
    public partial class FormDetectSilence : Form
    {
        private readonly AnnotationEditor annotationEditor;

        public FormDetectSilence(AnnotationEditor annotationEditor)
        {
            this.annotationEditor = annotationEditor;
            InitializeComponent();
        }

        private void buttonDetect_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // The level is a fraction of full scale and the two times are in seconds; the sound
            // segments go to a new layer or to the selected one.
            SegmentationOutput output = radioOutputNewLayer.Checked ? SegmentationOutput.NewLayer : SegmentationOutput.SelectedLayer;
            annotationEditor.Synchronizer.DataServer.DetectSound((float)numericSoundLevel.Value, (float)numericSoundAfter.Value, (float)numericSilenceAfter.Value, output);

            this.Cursor = Cursors.Default;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void FormDetectSilence_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The editor keeps one instance and shows it again, so closing only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
