/*
 * Holds a parsed BVH recording: seconds per frame, joints looked up by name, and one float array
 * of channel values per frame.
 */
using System.Collections.Generic;
using System.Numerics;

namespace AnnotationPro.Logic.ImportExport.BVH
{
    public class BvhData
    {
        public float FrameTime { get; set; }
        public Dictionary<string, BvhJoint> AllJoints { get; set; } = new Dictionary<string, BvhJoint>();
        public Dictionary<string, BvhJoint> Joints { get; set; } = new Dictionary<string, BvhJoint>();
        public List<float[]> Frames { get; set; } = new List<float[]>();

    }
}
