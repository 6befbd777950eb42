

/*
 * Holds the settings of one parameters chart: a chart name, three parameter names each with its
 * own flag, and two display switches. It is a plain property bag with no logic.
 */
namespace AnnotationPro.Presentation
{
    /// <summary>
    /// The choices of the parameters chart, edited in FormStatisticsParameters.
    /// </summary>
    public class StatisticsParametersProperties
    {
        public string ChartName { get; set; }

        public string Parameter1Name { get; set; }

        public string Parameter2Name { get; set; }

        public string Parameter3Name { get; set; }

        public bool IsParameter1 { get; set; }

        public bool IsParameter2 { get; set; }

        public bool IsParameter3 { get; set; }

        public bool ShowPointLabels { get; set; }

        public bool UsePositionInsteadOfTimestamp { get; set; }
    }
}
