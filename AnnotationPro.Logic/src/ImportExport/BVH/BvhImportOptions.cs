/*
 * Plain settings object with defaults: the joint list starts empty, charts are on with a -200 to
 * 200 range, and all three position axes are enabled.
 */
using System.Collections.Generic;

namespace AnnotationPro.Logic.ImportExport.BVH {
	public class BvhImportOptions {

		public IList<string> CheckedJoints { get; set; } = new List<string>();
		public BvhImportType ImportType { get; set; }
		public string LayerPrefix { get; set; }
		public bool LayerAsChart { get; set; } = true;
		public int LayerChartMinimum { get; set; } = -200;
		public int LayerChartMaximum { get; set; } = 200;
		public bool Normalize { get; set; }

		public bool PositionX { get; set; } = true;
		public bool PositionY { get; set; } = true;
		public bool PositionZ { get; set; } = true;
	}
}
