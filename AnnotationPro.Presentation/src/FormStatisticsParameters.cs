using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormStatisticsParameters : Form
    {
        public FormStatisticsParameters()
        {
            InitializeComponent();
        }

        public StatisticsParametersProperties StatisticsParametersProperties { get; } = new StatisticsParametersProperties();

        private void FormStatisticsParameters_Load(object sender, EventArgs e)
        {
            // The caller fills the names after construction, so the grid takes the object when
            // the dialog opens.
            propertyGrid1.SelectedObject = StatisticsParametersProperties;
        }
    }
}
