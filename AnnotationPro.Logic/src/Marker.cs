/*
 * Holds markers, each a float position with a line color, a line width and three free text
 * parameters, in a list that also carries a ShowOnSelectedLayers flag.
 */
using System.Collections.Generic;

namespace AnnotationPro.Logic
{
    public class MarkerCollection : List<MarkerObject>
    {
        #region Public Methods

        /// <summary>
        /// Clear also turns ShowOnSelectedLayers off. Because it hides List.Clear with new, a call
        /// through a List&lt;MarkerObject&gt; reference skips that reset.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            ShowOnSelectedLayers = false;
        }

        private bool showOnSelectedLayers;

        public bool ShowOnSelectedLayers
        {
            get { return showOnSelectedLayers; }
            set { showOnSelectedLayers = value; }
        }
        #endregion
    }

    public class MarkerObject
    {
        public MarkerObject()
        {
        }


        /// <summary>
        /// The shorter constructors leave unset fields at their defaults: Magenta, width 1 and
        /// empty parameters.
        /// </summary>
        public MarkerObject(float position)
        {
            this.Position = position;
        }


        public MarkerObject(float position, System.Drawing.Color lineColor)
        {
            this.Position = position;
            this.LineColor = lineColor;
        }


        public MarkerObject(float position, System.Drawing.Color lineColor, int lineWidth)
        {
            this.Position = position;
            this.LineColor = lineColor;
            this.LineWidth = lineWidth;
        }

        /// <summary>
        /// The position is a float in samples, so it can fall between two samples.
        /// </summary>
        private float position;
        private System.Drawing.Color lineColor = System.Drawing.Color.Magenta;
        private int lineWidth = 1;
        /// <summary>
        /// The three parameters are free text, and no meaning is fixed for them here.
        /// </summary>
        private string parameter1 = string.Empty;
        private string parameter2 = string.Empty;
        private string parameter3 = string.Empty;

        [System.ComponentModel.Category("Annotation"), System.ComponentModel.Description("Gets or sets marker position in samples.")]
        public float Position
        {
            get { return position; }
            set { position = value; }
        }


        [System.ComponentModel.Category("Annotation"), System.ComponentModel.Description("Gets or sets marker line color.")]
        public System.Drawing.Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; }
        }


        [System.ComponentModel.Category("Annotation"), System.ComponentModel.Description("Gets or sets marker width."), System.ComponentModel.DefaultValue(1)]
        public int LineWidth
        {
            get { return lineWidth; }
            set { lineWidth = value; }
        }


        [System.ComponentModel.Category("Annotation"), System.ComponentModel.Description("Gets or sets marker parameter #1")]
        public string Parameter1
        {
            get { return parameter1; }
            set { parameter1 = value; }
        }


        [System.ComponentModel.Category("Annotation"), System.ComponentModel.Description("Gets or sets marker parameter #2")]
        public string Parameter2
        {
            get { return parameter2; }
            set { parameter2 = value; }
        }


        [System.ComponentModel.Category("Annotation"), System.ComponentModel.Description("Gets or sets marker parameter #3")]
        public string Parameter3
        {
            get { return parameter3; }
            set { parameter3 = value; }
        }
    }
}
