/*
 * Hosts a VideoPreview that fills its own window and gives it the annotation editor. The window
 * title tracks the name of the video currently loaded in the preview.
 */
using System;
using System.Windows.Forms;
using static AnnotationPro.Shared.EventHandlers;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Video presentation wrapping the VideoPreview presentation (user control).
    /// </summary>
    public partial class FormVideo : Form
    {
        public FormVideo(AnnotationEditor annotationEditor)
        {
            InitializeComponent();

            videoPreview1.Placement = VideoPreview.VideoPlacement.Window;
            videoPreview1.AnnotationEditor = annotationEditor;

            videoPreview1.VideoInPlayerChanged += VideoPreview1_VideoInPlayerChanged;
        }


        private void VideoPreview1_VideoInPlayerChanged(object sender, EventArgs e)
        {
            string filename = "No video";
            // When the file path is null or empty, the title shows "No video".
            if (!string.IsNullOrEmpty(videoPreview1.FilePath))
            {
                filename = System.IO.Path.GetFileName(videoPreview1.FilePath);
            }

            Text = "Annotation PRO - Video - " + filename;
        }

        private void FormVideo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The editor reference is cleared when the window closes.
            videoPreview1.AnnotationEditor = null;
        }
    }
}
