/*
 * Shows the annotation's project fields in a property grid and marks the annotation modified
 * whenever one is edited. The grid is filled only when the editor reports a new annotation. It
 * stays empty until the first AnnotationChanged after AnnotationEditor is set.
 */
using System.Windows.Forms;
using AnnotationPro.Logic;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// The Meta tab: the annotation's project description (author, title, environment, noises,
    /// collection, corpus type and owner, licence, description), editable; saved with the file.
    /// </summary>
    public partial class ProjectProperties : UserControl
    {
        private AnnotationEditor annotationEditor;

        public ProjectProperties()
        {
            InitializeComponent();
        }

        public AnnotationEditor AnnotationEditor
        {
            get { return annotationEditor; }
            set
            {
                annotationEditor = value;
                if (annotationEditor == null)
                    return;
                annotationEditor.AnnotationChanged += (sender, e) => ShowProject();
            }
        }

        private void ShowProject()
        {
            // A fresh PropertySubset limits the grid to these names. Edits pass through it to the
            // annotation itself.
            propertyGrid.SelectedObject = new PropertySubset(annotationEditor.Synchronizer.DataServer.Annotation,
                "Author", "ProjectTitle", "ProjectEnvironment", "ProjectNoises", "ProjectCollection",
                "ProjectCorpusType", "ProjectCorpusOwner", "ProjectLicense", "ProjectDescription");
        }

        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // The grid edits the annotation current at the last AnnotationChanged, which is the
            // one flagged here.
            annotationEditor.Synchronizer.DataServer.Annotation.IsModified = true;
        }
    }
}
