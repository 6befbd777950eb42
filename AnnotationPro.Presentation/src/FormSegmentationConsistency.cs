using System;
using System.Windows.Forms;
using AnnotationPro.Logic;

namespace AnnotationPro.Presentation
{
    public partial class FormSegmentationConsistency : Form
    {
        public FormSegmentationConsistency()
        {
            InitializeComponent();
        }

        public Synchronizer Synchronizer { get; set; }

        /// <summary>
        /// Compares the boundaries of the two selected layers. Each segment of the first layer is
        /// matched with the segment of the second layer whose start is nearest, and the two labels
        /// are listed with the start and end differences in milliseconds (second minus first). The summary is the
        /// mean of the absolute differences of all matched boundaries.
        /// </summary>
        private void buttonCompare_Click(object sender, EventArgs e)
        {
            listViewResult.Items.Clear();

            LayerCollection layers = Synchronizer.AnnotationLayers.SelectedLayers;
            if (layers.Count != 2)
            {
                labelResult.Text = "Select 2 layers.";
                return;
            }

            LayerObject first = layers[0];
            LayerObject second = layers[1];
            columnFirst.Text = first.Name;
            columnSecond.Text = second.Name;
            double sum = 0;
            int boundaries = 0;

            foreach (SegmentObject segment in first.Segments)
            {
                SegmentObject match = null;
                foreach (SegmentObject candidate in second.Segments)
                {
                    if (match == null || Math.Abs(candidate.Start - segment.Start) < Math.Abs(match.Start - segment.Start))
                        match = candidate;
                }
                if (match == null)
                    break;

                int startDifference = Synchronizer.SamplesToMiliseconds((int)(match.Start - segment.Start));
                int endDifference = Synchronizer.SamplesToMiliseconds((int)(match.End - segment.End));
                sum += Math.Abs(startDifference) + Math.Abs(endDifference);
                boundaries += 2;

                listViewResult.Items.Add(new ListViewItem(new string[] { segment.Label, match.Label, startDifference.ToString(), endDifference.ToString() }));
            }

            if (boundaries == 0)
            {
                labelResult.Text = "No segments to compare.";
                return;
            }

            labelResult.Text = first.Name + " / " + second.Name + ": mean boundary difference " + (sum / boundaries).ToString("0.0") + " ms";
        }

        private void FormSegmentationConsistency_FormClosing(object sender, FormClosingEventArgs e)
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
