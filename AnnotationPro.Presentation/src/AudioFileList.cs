using System;
using System.Windows.Forms;
using AnnotationPro.Logic;
using AnnotationPro.Shared;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// The Audio tab: the annotation's audio files ("→" marks a linked, external one). Add, remove,
    /// open as the current audio, embed into the annotation or link to the file outside it, all
    /// through the annotation's own audio-file methods.
    /// </summary>
    public partial class AudioFileList : UserControl
    {
        private AnnotationEditor annotationEditor;

        public AudioFileList()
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
                annotationEditor.AnnotationChanged += (sender, e) => ShowAudioFiles();
                annotationEditor.AnnotationModified += (sender, e) => ShowAudioFiles();
                annotationEditor.AudioChanged += (sender, e) => ShowAudioFiles();
            }
        }

        private Annotation Annotation
        {
            get { return annotationEditor.Synchronizer.DataServer.Annotation; }
        }

        private AudioFileObject SelectedAudioFile
        {
            get { return listBoxAudioFiles.SelectedItem as AudioFileObject; }
        }

        private void ShowAudioFiles()
        {
            AudioFileObject selected = SelectedAudioFile;
            listBoxAudioFiles.BeginUpdate();
            listBoxAudioFiles.Items.Clear();
            foreach (AudioFileObject audioFile in Annotation.AudioFiles)
                listBoxAudioFiles.Items.Add(audioFile);
            // Items show their own text (ToString), which changes when a file is embedded or linked.
            if (selected != null && listBoxAudioFiles.Items.Contains(selected))
                listBoxAudioFiles.SelectedItem = selected;
            else
                listBoxAudioFiles.SelectedItem = Annotation.AudioFiles.CurrentAudioFile;
            listBoxAudioFiles.EndUpdate();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Wave Files (*.wav)|*.wav";
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            AudioFileObject audioFile = Annotation.InsertAudioFile(dialog.FileName, Options.Instance.ExternalAudioFiles);
            annotationEditor.OpenAudio(audioFile);
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (SelectedAudioFile == null)
                return;
            Annotation.RemoveAudioFile(SelectedAudioFile);
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            AudioFileObject audioFile = SelectedAudioFile;
            if (audioFile == null)
                return;
            Annotation.AudioFiles.CurrentAudioFile = audioFile;
            Annotation.IsModified = true;
            annotationEditor.OpenAudio(audioFile);
        }

        private void buttonEmbed_Click(object sender, EventArgs e)
        {
            Annotation.AudioExternalToEmbed(SelectedAudioFile);
        }

        private void buttonLink_Click(object sender, EventArgs e)
        {
            Annotation.AudioEmbedToExternal(SelectedAudioFile);
        }
    }
}
