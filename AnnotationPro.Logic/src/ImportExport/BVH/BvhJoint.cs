/*
 * Describes one joint in a BVH skeleton, with links to its parent and children, a rest offset, and
 * its channel names and start index.
 */
using System.Collections.Generic;
using System.Numerics;

namespace AnnotationPro.Logic.ImportExport.BVH
{
    public class BvhJoint
    {
        public string Name { get; set; }
        public BvhJoint Parent { get; set; }
        private float[] _offset;

        /// <summary>
        /// The backing array starts null, so Offset must be set before it is read.
        /// </summary>
        public Vector3 Offset
        {
            get => new Vector3(_offset[0], _offset[1], _offset[2]);
            set => _offset = new float[] { value.X, value.Y, value.Z };
        }

        public int ChannelStartIndex { get; set; }
        public List<string> Channels { get; set; } = new List<string>();
        public List<BvhJoint> Children { get; set; } = new List<BvhJoint>();
    }
}
