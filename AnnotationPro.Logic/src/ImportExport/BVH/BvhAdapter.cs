/*
 * Turns parsed BVH motion data into annotation layers of timed segments, one segment per frame,
 * driven by the import options. ToLayers walks the joint trees recursively and picks out the
 * joints named in CheckedJoints. In Space mode it gathers those joints and labels each frame with
 * the bounding-sphere radius of their positions. In every other mode it builds a separate layer
 * for each checked joint, labelled by position, distance or speed. Each frame's joint positions
 * come from BvhProcessor.CalculateAllJointPositions, indexed by frame number. Segments are laid
 * end to end from zero, and each one lasts FrameTime scaled by sampleRate.
 */
using AnnotationPro.Data.ObjectModel;
using AnnotationPro.Data.ObjectModel.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace AnnotationPro.Logic.ImportExport.BVH
{
    public class BvhAdapter
    {
        private readonly BvhData bvhData;
        private readonly BvhImportOptions options;
        /// <summary>
        /// Multiplies FrameTime to give each segment's Start and Duration in the same units as this
        /// rate.
        /// </summary>
        private readonly float sampleRate;

        public BvhAdapter(BvhData bvhData, BvhImportOptions options, float sampleRate)
        {
            this.bvhData = bvhData;
            this.options = options;
            this.sampleRate = sampleRate;
        }

        public LayerCollection ToLayers()
        {
            var layers = new LayerCollection();

            // Space mode yields layers labelled by bounding-sphere radius; all other modes yield
            // per-joint layers.
            if (options.ImportType == BvhImportType.Space)
            {
                //add checked joints to a list, generate ONE layer 
                var foundJoints = new List<BvhJoint>();
                
                foreach (var joint in bvhData.Joints.Values)
                {
                    // foundJoints is created once outside the loop, so the layer added for each
                    // root also holds the checked joints found under earlier roots.
                    TraverseAndFindJoints(joint, foundJoints);

                    layers.Add(CreateLayer("Space", GenerateSpaceSegmentsForJoints(foundJoints)));
                }
            }
            else
            {
                // Each root's tree is walked depth-first, so parent layers are added before their
                // children's layers.
                foreach (var joint in bvhData.Joints.Values)
                {
                    TraverseAndAddToLayers(joint, layers);
                }
            }
            
            return layers;
        }

        private IList<SegmentObject> GenerateSpaceSegmentsForJoints(List<BvhJoint> jointsToAnalyse)
        {
            var segments = new SegmentCollection();

            var framesToPoll = bvhData.FrameTime;

            //convert from fps to actual framerate
            var framerate = sampleRate * framesToPoll;

            float start = 0;

            // Only joints gathered by the traversal contribute positions to the per-frame radius.
            var checkedNames = jointsToAnalyse.Select(joint => joint.Name).ToList();

            var helper = new BvhProcessor();

            var i = 0;
            foreach (var frame in bvhData.Frames)
            {
                // The frame index i, not the frame array, chooses which frame's joint positions
                // are computed.
                var counter = helper.CalculateAllJointPositions(bvhData, i);
                var filtered = counter.Where(p => checkedNames.Contains(p.Key)).ToList();
                var positions = filtered.Select(p => p.Value).ToList();
                // The radius becomes the segment label, formatted to two decimals in the current
                // culture.
                var boundingSphereRadius = BoundingSphereCalculator.CalculateBoundingSphereRadius(positions);
                
                var segment = new SegmentObject()
                {
                    Label = boundingSphereRadius.ToString("F2"),
                    Start = start,
                    Duration = framerate
                };

                segments.Add(segment);

                start += framerate;

                i++;
            }

            return segments;
        }

        /// <summary>
        /// Pre-order depth-first search that appends every joint whose name is in CheckedJoints,
        /// parents before descendants.
        /// </summary>
        private void TraverseAndFindJoints(BvhJoint joint, IList<BvhJoint> foundJoints)
        {
            if (options.CheckedJoints.Contains(joint.Name))
            {
                foundJoints.Add(joint);
            }

            foreach (var child in joint.Children)
            {
                TraverseAndFindJoints(child, foundJoints);
            }
        }

        private void TraverseAndAddToLayers(BvhJoint joint, LayerCollection layers)
        {
            if (options.CheckedJoints.Contains(joint.Name))
            {
                layers.Add(CreateLayer(joint.Name, GenerateSegmentsForJoint(joint)));
            }

            foreach (var child in joint.Children)
            {
                TraverseAndAddToLayers(child, layers);
            }
        }

        private LayerObject CreateLayer(string name, IList<SegmentObject> segments)
        {
            // Example: prefix "bvh_", joint "Head", Position mode with X and Z checked gives
            // "bvh_HeadPositionXZ".
            var layerName = options.LayerPrefix + name;

            //add suffix position for position type 
            if (options.ImportType == BvhImportType.Position)
            {
                layerName += GetNameSuffix();
            }

            // The parameter names describe X, Y and Z, matching the coordinates that
            // GenerateSegmentsForJoint stores in Parameter1 to Parameter3.
            var layer = new LayerObject()
            {
                Name = layerName,
                Segments = new SegmentCollection(), //add segments later
                Parameter1Name = "X Position",
                Parameter2Name = "Y Position",
                Parameter3Name = "Z Position",
                ShowAsChart = options.LayerAsChart,
                ChartMinimum = options.LayerChartMinimum,
                ChartMaximum = options.LayerChartMaximum
            };

            layer.Segments.AddRange(segments);

            return layer;
        }

        private string GetNameSuffix()
        {
            // The enum member name becomes the suffix base, so Position mode starts with
            // "Position".
            var suffix = options.ImportType.ToString();

            //add X, Y, Z in that order
            if (options.ImportType == BvhImportType.Position)
            {
                if (options.PositionX)
                {
                    suffix += "X";
                }

                if (options.PositionY)
                {
                    suffix += "Y";
                }

                if (options.PositionZ)
                {
                    suffix += "Z";
                }
            }

            return suffix;
        }

        private SegmentCollection GenerateSegmentsForJoint(BvhJoint joint)
        {
            var segments = new SegmentCollection();

            var framesToPoll = bvhData.FrameTime;

            //convert from fps to actual framerate
            var framerate = sampleRate * framesToPoll;

            float start = 0;

            // Holds the last frame's position for the distance and speed modes; the zero vector
            // also marks the first frame.
            var previousPosition = Vector3.Zero;

            var helper = new BvhProcessor();

            var i = 0;
            foreach (var frame in bvhData.Frames)
            {
                string stringToPushToSegment = string.Empty;
                // Every joint position is recomputed for each frame, and only this joint's entry
                // is read.
                var position = helper.CalculateAllJointPositions(bvhData, i)[joint.Name];

                if (options.ImportType == BvhImportType.Position)
                {
                    // The checked axes are joined with ";" in X, Y, Z order, e.g. X and Z checked
                    // gives "1.20;3.40".
                    if (options.PositionX)
                    {
                        stringToPushToSegment += position.X.ToString("F2");
                    }

                    if (options.PositionY)
                    {
                        if (stringToPushToSegment != String.Empty)
                        {
                            stringToPushToSegment += ";";
                        }

                        stringToPushToSegment += position.Y.ToString("F2");
                    }

                    if (options.PositionZ)
                    {
                        if (stringToPushToSegment != String.Empty)
                        {
                            stringToPushToSegment += ";";
                        }

                        stringToPushToSegment += position.Z.ToString("F2");
                    }
                }
                else if (options.ImportType == BvhImportType.Distance || options.ImportType == BvhImportType.Speed)
                {
                    var dist = 0.0f;

                    // The first frame gets 0, and so does any frame whose previous position was
                    // exactly the origin.
                    if (previousPosition != Vector3.Zero)
                    {
                        //to calculate received distance we need to calculate the distance between two positions
                        dist = Vector3.Distance(previousPosition, position);
                    }

                    if (options.ImportType == BvhImportType.Distance)
                    {
                        stringToPushToSegment = dist.ToString("F2");
                    }
                    else if (options.ImportType == BvhImportType.Speed)
                    {
                        // Distance per frame divided by FrameTime in seconds; a zero FrameTime
                        // gives infinity or NaN under float division instead of an exception.
                        stringToPushToSegment = (dist / bvhData.FrameTime).ToString("F2");
                    }
                }
                else
                {
                    // Any other import type leaves the label empty, but the segment still records
                    // the position.
                    stringToPushToSegment = string.Empty;
                }

                var segment = new SegmentObject()
                {
                    Label = stringToPushToSegment,
                    Start = start,
                    Duration = framerate,
                    Parameter1 = position.X.ToString("F2"),
                    Parameter2 = position.Y.ToString("F2"),
                    Parameter3 = position.Z.ToString("F2"),
                };

                segments.Add(segment);

                // Updated after the segment is built so the next frame measures its distance from
                // this one.
                previousPosition = position;
                start += framerate;

                i++;
            }

            return segments;
        }
    }
}
