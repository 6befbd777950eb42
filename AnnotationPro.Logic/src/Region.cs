/*
 * Defines annotation regions that span Start to End in samples, each with colors, text, three free
 * text parameters and its own segment list. RegionCollection is a plain list of them with no added
 * rules.
 */
using System.Collections.Generic;

namespace AnnotationPro.Logic
{
    public class RegionCollection : List<RegionObject>
    {
    }



    public class RegionObject
    {
        #region Public Methods

        public RegionObject()
        {
        }


        /// <summary>
        /// Each constructor sets only what it takes, and nothing checks that Start is at most End.
        /// </summary>
        public RegionObject(float start, float end)
        {
            this.Start = start;
            this.End = end;
        }


        public RegionObject(float start, float end, string text)
        {
            this.Start = start;
            this.End = end;
            this.Text = text;
        }


        public RegionObject(float start, float end, string text, System.Drawing.Color foreColor, System.Drawing.Color backColor)
        {
            this.Start = start;
            this.End = end;
            this.Text = text;
            this.ForeColor = foreColor;
            this.BackColor = backColor;
        }

        [System.ComponentModel.Category("Annotation"), System.ComponentModel.Description("Gets or sets region start in samples.")]
        public float Start{ get; set; } = 0;

        [System.ComponentModel.Category("Annotation"), System.ComponentModel.Description("Gets or sets region end in samples.")]
        public float End{ get; set; } = 0;

        /// <summary>
        /// The default colors are light grey text (174,174,174) on a darker grey background
        /// (86,86,86).
        /// </summary>
        [System.ComponentModel.Category("Annotation"), System.ComponentModel.Description("Gets or sets region fore color.")]
        public System.Drawing.Color ForeColor{ get; set; } = System.Drawing.Color.FromArgb(174, 174, 174);

        [System.ComponentModel.Category("Annotation"), System.ComponentModel.Description("Gets or sets region back color.")]
        public System.Drawing.Color BackColor{ get; set; } = System.Drawing.Color.FromArgb(86, 86, 86);

        [System.ComponentModel.Category("Annotation"), System.ComponentModel.Description("Gets or sets region text."), System.ComponentModel.DefaultValue("")]
        public string Text{ get; set; } = string.Empty;

        [System.ComponentModel.Category("Annotation"), System.ComponentModel.Description("Gets or sets region parameter #1")]
        public string Parameter1{ get; set; } = string.Empty;

        [System.ComponentModel.Category("Annotation"), System.ComponentModel.Description("Gets or sets region parameter #2")]
        public string Parameter2 { get; set; } = string.Empty;

        [System.ComponentModel.Category("Annotation"), System.ComponentModel.Description("Gets or sets region parameter #3")]
        public string Parameter3 { get; set; } = string.Empty;

        /// <summary>
        /// Each new region gets its own empty SegmentCollection, so new regions share no segments
        /// unless the setter assigns the same collection.
        /// </summary>
        [System.ComponentModel.Category("Annotation"), System.ComponentModel.Description("Gets or sets segments in region")]
        public SegmentCollection Segments { get; set; } = new SegmentCollection();

        #endregion
    }
}
