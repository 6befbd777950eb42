using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormDetectSilence : Form
    {
        private readonly AnnotationEditor annotationEditor;

        public FormDetectSilence(AnnotationEditor annotationEditor)
        {
            this.annotationEditor = annotationEditor;
        }
    }
}
