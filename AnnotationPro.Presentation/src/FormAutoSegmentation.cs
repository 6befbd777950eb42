using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormAutoSegmentation : Form
    {
        public FormAutoSegmentation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handed on to the hosted auto-segmentation control, which works through it.
        /// </summary>
        public Synchronizer Synchronizer
        {
            get { return autoSegmentationProperties1.Synchronizer; }
            set { autoSegmentationProperties1.Synchronizer = value; }
        }

        private void FormAutoSegmentation_FormClosing(object sender, FormClosingEventArgs e)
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
