/*
 * Turns a BVH file into annotation layers with one segment per motion frame. Process loads the
 * file with normalization computed. For most types it builds one layer per checked joint, labelled
 * with position, distance or speed. For Space it builds a single layer labelled with the
 * bounding-sphere radius of all checked joints per frame. Segment start and length step by
 * sampleRate times the BVH frame time, so segments follow audio of that rate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace AnnotationPro.Logic.ImportExport.BVH;

public class BvhProcessor
{
    private readonly String filePath;
    private readonly BvhImportOptions options;
    private readonly Single sampleRate;

    private BvhParser bvhParser;

    public BvhProcessor(String filePath, BvhImportOptions options, Single sampleRate)
    {
        this.bvhParser = new BvhParser();
        this.filePath = filePath;
        this.options = options;
        this.sampleRate = sampleRate;
    }

    public LayerCollection Process()
    {
        // The alignment is always computed here. options.Normalize later decides, per position
        // query, whether it is applied.
        bvhParser.LoadBVH(filePath, normalize: true);

        LayerCollection layers = new LayerCollection();

        if (options.ImportType == BvhImportType.Space)
        {
            // Find all joints listed in options.CheckedJoints:
            List<BvhParser.Joint> jointsToAnalyse = new List<BvhParser.Joint>();
            // First() of the pre-order list is the root. It throws InvalidOperationException if no
            // hierarchy was parsed.
            TraverseAndFindJoints(bvhParser.GetAllJoints().First(), jointsToAnalyse);
            
            layers.Add(CreateLayer("Space", GenerateSpaceSegmentsForJoints(jointsToAnalyse)));
        }
        else
        {
            TraverseAndAddToLayers(bvhParser.GetAllJoints().First(), layers);    
        }

        return layers;
    }

    private void TraverseAndFindJoints(BvhParser.Joint joint, IList<BvhParser.Joint> foundJoints)
    {
        // Matching is by name, so every joint with a checked name is collected, in pre-order.
        if (options.CheckedJoints.Contains(joint.Name))
            foundJoints.Add(joint);

        foreach (BvhParser.Joint child in joint.Children)
            TraverseAndFindJoints(child, foundJoints);
    }

    private void TraverseAndAddToLayers(BvhParser.Joint joint, LayerCollection layers)
    {
        if (options.CheckedJoints.Contains(joint.Name))
            layers.Add(CreateLayer(joint.Name, GenerateSegmentsForJoint(joint)));

        foreach (BvhParser.Joint child in joint.Children)
            TraverseAndAddToLayers(child, layers);
    }

    private LayerObject CreateLayer(String name, IList<SegmentObject> segments)
    {
        String layerName = options.LayerPrefix + name;
        // Only Position layers get a suffix. For example, prefix 'BVH_' and joint Hip with X and Z
        // ticked give 'BVH_HipPositionXZ'.
        if (options.ImportType == BvhImportType.Position)
            layerName += this.GetNameSuffix();
        
        // Parameter names are the same for every import type, including Space, whose segments
        // leave the parameters unset.
        LayerObject layer = new LayerObject
        {
            Name = layerName,
            Segments = new SegmentCollection(),
            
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

    private String GetNameSuffix()
    {
        String result = options.ImportType.ToString();
        if (options.ImportType == BvhImportType.Position)
        {
            if (options.PositionX)
                result += "X";
            if (options.PositionY)
                result += "Y";
            if (options.PositionZ)
                result += "Z";
        }

        return result;
    }

    private SegmentCollection GenerateSegmentsForJoint(BvhParser.Joint joint)
    {
        SegmentCollection segments = new SegmentCollection();

        Single frameTime = bvhParser.FrameTime;
        // Example: a sampleRate of 48000 and a frame time of 0.01 give 480 per frame, so frame 3
        // starts at 1440.
        Single sampleDuration = sampleRate * frameTime;

        Single currentStart = 0f;
        Vector3 previousPosition = Vector3.Zero; // für Distanz/Speed
        
        Int32 frameIndex = 0;
        foreach (Single[] frame in bvhParser.MotionFrames)
        {
            var label = String.Empty;

            Vector3 position = bvhParser.GetJointWorldPosition(joint.Name, frameIndex, options.Normalize);

            if (options.ImportType == BvhImportType.Position)
            {
                // Ticked axes are joined with semicolons in X, Y, Z order, e.g. '1.25;-0.40' for X
                // and Z. ToString uses the current culture.
                if (options.PositionX)
                {
                    label += position.X.ToString("F2");
                }
                if (options.PositionY)
                {
                    if (!String.IsNullOrEmpty(label))
                        label += ";";
                    label += position.Y.ToString("F2");
                }
                if (options.PositionZ)
                {
                    if (!String.IsNullOrEmpty(label))
                        label += ";";
                    label += position.Z.ToString("F2");
                }
            }
            else if (options.ImportType == BvhImportType.Distance || options.ImportType == BvhImportType.Speed)
            {
                Single distance = 0;
                // The first frame still has previousPosition at zero and so reports 0.
                if (previousPosition != Vector3.Zero)
                    distance = Vector3.Distance(previousPosition, position);

                if (options.ImportType == BvhImportType.Distance)
                    label = distance.ToString("F2");
                else if (options.ImportType == BvhImportType.Speed)
                    label = (distance / bvhParser.FrameTime).ToString("F2");
            }else
            {
                label = string.Empty;
            }

            // Whatever the label, the three parameters carry the joint's X, Y and Z position.
            SegmentObject segment = new SegmentObject
            {
                Label = label,
                Start = currentStart,
                Duration = sampleDuration,
                Parameter1 = position.X.ToString("F2"),
                Parameter2 = position.Y.ToString("F2"),
                Parameter3 = position.Z.ToString("F2")
            };

            segments.Add(segment);

            previousPosition = position;
            currentStart += sampleDuration;
            frameIndex++;
        }

        return segments;
    }
    
    private IList<SegmentObject> GenerateSpaceSegmentsForJoints(List<BvhParser.Joint> jointsToAnalyse)
    {
        SegmentCollection segments = new SegmentCollection();

        Single frameTime = bvhParser.FrameTime;
        Single sampleDuration = sampleRate * frameTime;

        Single currentStart = 0f;

        List<String> jointNames = jointsToAnalyse.Select(joint => joint.Name).ToList();

        Int32 frameIndex = 0;
        foreach (Single[] frame in bvhParser.MotionFrames)
        {
            List<Vector3> positions = new List<Vector3>();
            
            foreach (String jointName in jointNames)
            {
                Vector3 position = bvhParser.GetJointWorldPosition(jointName, frameIndex, options.Normalize);
                positions.Add(position);
            }

            // One radius per frame over all collected joints. With no checked joints, the list
            // passed is empty.
            Single boundingRadius = BoundingSphereCalculator.CalculateBoundingSphereRadius(positions);

            SegmentObject segment = new SegmentObject
            {
                Label = boundingRadius.ToString("F2"),
                Start = currentStart,
                Duration = sampleDuration
            };

            segments.Add(segment);

            currentStart += sampleDuration;
            frameIndex++;
        }

        return segments;
    }
}
