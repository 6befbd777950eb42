using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormStatisticsParameters : Form
    {
        public FormStatisticsParameters()
        {
        }

        public StatisticsParametersProperties StatisticsParametersProperties { get; } = new StatisticsParametersProperties();
    }
}
