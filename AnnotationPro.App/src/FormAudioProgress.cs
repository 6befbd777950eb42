using System;
using System.Windows.Forms;

namespace AnnotationPro.App
{
    /// <summary>
    /// Shown modelessly while a plugin runs over the workspace's files; the caller moves Progress,
    /// sets Information and reads PendingCancellation between files.
    /// </summary>
    public partial class FormAudioProgress : Form
    {
        public FormAudioProgress()
        {
            InitializeComponent();
        }

        public ProgressBar Progress
        {
            get { return this.progressBar; }
        }

        public string Information
        {
            set { this.labelInformation.Text = value; }
        }

        /// <summary>
        /// Set by Cancel; the running job stops at its next check.
        /// </summary>
        public bool PendingCancellation { get; private set; }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.PendingCancellation = true;
        }
    }
}
