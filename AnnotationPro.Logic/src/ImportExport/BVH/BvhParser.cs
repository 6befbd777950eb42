/*
 * Reads a BVH motion-capture file into a joint tree plus one float array per frame, computes joint
 * world positions per frame, and can write the file back. LoadBVH must run first. ParseHierarchy
 * consumes the stream up to the MOTION line, and ParseMotion continues on the same reader from
 * there. With normalize set, ComputeNormalization builds a single alignment matrix from the first
 * frame. It moves the root's ground position to the origin and turns the hip-to-chest direction
 * toward -Z. GetJointWorldPosition and SaveToBVH then apply that alignment.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;

namespace AnnotationPro.Logic.ImportExport.BVH;

public class BvhParser
{
    /// <summary>
    /// The top of the joint tree, set by the first declaration line met while the stack is empty.
    /// </summary>
    private Joint root;
    /// <summary>
    /// Every hierarchy line as read, untrimmed, so SaveToBVH reproduces the header text.
    /// </summary>
    private List<string> headerLines = new List<string>();
    /// <summary>
    /// One array per motion line, with values in the order channels appear in a pre-order walk of
    /// the tree.
    /// </summary>
    private List<Single[]> motionFrames = new List<float[]>();

    private float frameTime;
    
    private Boolean normalize;
    
    private Vector3 rootOffset = Vector3.Zero;
    /// <summary>
    /// Stays the identity unless normalization ran.
    /// </summary>
    private Matrix4x4 alignment = Matrix4x4.Identity;
    public List<float[]> MotionFrames => this.motionFrames;
    public Single FrameTime => this.frameTime;
    /// <summary>
    /// A second call appends to the header and frame lists already filled.
    /// </summary>
    public void LoadBVH(String path, Boolean normalize)
    {
        this.normalize = normalize;
        
        using StreamReader reader = new StreamReader(path);
        ParseHierarchy(reader);
        ParseMotion(reader);
        
        if(normalize) ComputeNormalization();
    }

    private void ParseHierarchy(StreamReader reader)
    {
        String line;

        Stack<Joint> stack = new Stack<Joint>();

        while ((line = reader.ReadLine()) != null)
        {
            // The line is added before the MOTION test, so the stored header ends with the MOTION
            // line and SaveToBVH writes Frames and Frame Time right after it.
            headerLines.Add(line);
            line = line.Trim();

            // A joint is pushed on its declaration line and popped on a closing brace, so OFFSET
            // and CHANNELS lines go to the joint on top of the stack. Opening-brace lines match no
            // branch.
            if (line.StartsWith("ROOT") || line.StartsWith("JOINT") || line.StartsWith("End"))
            {
                Joint joint = new Joint();
                // An End Site line is named EndSite. Otherwise the name is the second token, e.g.
                // 'JOINT Chest' gives Chest.
                joint.Name = line == "End Site" ? "EndSite" : line.Split()[1];
                if (stack.Count > 0)
                {
                    joint.Parent = stack.Peek();
                    joint.Parent.Children.Add(joint);
                }
                else
                {
                    root = joint;
                }

                stack.Push(joint);
            }
            else if (line.StartsWith("OFFSET"))
            {
                String[] parts = line.Split();
                Joint joint = stack.Peek();
                joint.Offset[0] = Single.Parse(parts[1], CultureInfo.InvariantCulture);
                joint.Offset[1] = Single.Parse(parts[2], CultureInfo.InvariantCulture);
                joint.Offset[2] = Single.Parse(parts[3], CultureInfo.InvariantCulture);
            }
            else if (line.StartsWith("CHANNELS"))
            {
                String[] parts = line.Split();
                Joint joint = stack.Peek();
                // Index 0 is the keyword and index 1 the count, so names start at 2. For example,
                // 'CHANNELS 3 Zrotation Xrotation Yrotation' adds three names in that order.
                for (int i = 2; i < parts.Length; i++)
                    joint.Channels.Add(parts[i]);
            }
            else if (line.StartsWith("}"))
            {
                stack.Pop();
            }
            else if (line.StartsWith("MOTION"))
            {
                break;
            }
        }
    }

    private void ParseMotion(StreamReader reader)
    {
        String line;

        do
        {
            line = reader.ReadLine();
        } while (line != null && !line.StartsWith("Frames:"));

        if (line == null) return;
        Int32.Parse(line.Split()[1]);

        do
        {
            line = reader.ReadLine();
        } while (line != null && !line.StartsWith("Frame Time:"));

        if (line == null) return;
        // Takes the text after the colon, e.g. 'Frame Time: 0.008333' gives 0.008333.
        frameTime = Single.Parse(line.Split(':')[1].Trim(), CultureInfo.InvariantCulture);
        
        // Every remaining line becomes a frame. Spaces and tabs both separate values, runs of them
        // collapse, and a blank line yields an empty array.
        while ((line = reader.ReadLine()) != null)
        {
            String[] values = line.Trim().Split([' ', '\t'], StringSplitOptions.RemoveEmptyEntries);
            Single[] frame = new Single[values.Length];
            for (Int32 i = 0; i < values.Length; i++)
            {
                frame[i] = Single.Parse(values[i], CultureInfo.InvariantCulture);
            }

            motionFrames.Add(frame);
        }
    }

    private void ComputeNormalization()
    {
        // Leaves alignment as the identity when there is no frame or no hierarchy.
        if (motionFrames.Count == 0 || root == null) return;

        // Speichere Original-Root-Offset
        Single[] firstFrame = motionFrames[0];
        // Treats frame values 0 and 2 as root X and Z. Y is zeroed so only ground-plane placement
        // is removed.
        rootOffset = new Vector3(firstFrame[0], 0f, firstFrame[2]); // X, Z

        // Hole Hip & Chest Position im Originalframe
        Vector3 hip = GetJointWorldPosition("Hip", 0, false);
        Vector3 chest = GetJointWorldPosition("Chest", 0, false);

        // Berechne Vorwärtsrichtung auf XZ-Ebene
        Vector3 forward = Vector3.Normalize(new Vector3(chest.X - hip.X, 0f, chest.Z - hip.Z));

        // Zielrichtung: -Z-Achse
        Vector3 targetDirection = new Vector3(0, 0, -1);
        // Acos gives the unsigned angle to -Z. The sign test below reduces to -forward.X, so the
        // angle is negated when forward points toward +X.
        Single angle = (Single)Math.Acos(Vector3.Dot(forward, targetDirection));
        if (forward.X * targetDirection.Z - forward.Z * targetDirection.X < 0)
            angle = -angle;

        // Rotation & Translation zur Transformation der Hip auf Ursprung
        Matrix4x4 rotation = Matrix4x4.CreateRotationY(-angle);
        Matrix4x4 translation = Matrix4x4.CreateTranslation(-rootOffset);

        // System.Numerics multiplies row vectors, so this translates first and rotates second.
        // Example: forward (1,0,0) gives angle π/2, negated to -π/2, and CreateRotationY(π/2) maps
        // (1,0,0) to (0,0,-1).
        alignment = translation * rotation;
    }

    public void SaveToBVH(String path)
    {
        using StreamWriter writer = new StreamWriter(path);
        // The header is written unchanged, then the frame count taken from the parsed frames.
        foreach (String line in headerLines)
            writer.WriteLine(line);

        writer.WriteLine($"Frames: {motionFrames.Count}");
        writer.WriteLine($"Frame Time: {frameTime.ToString(CultureInfo.InvariantCulture)}");
        foreach (Single[] frame in motionFrames)
        {
            // Works on a copy so motionFrames keeps its raw values across saves.
            Single[] outFrame = (Single[])frame.Clone();
            // Only values 0 to 5 change, read as root position followed by Z, Y, X rotation in
            // degrees. Every other channel is written as read.
            if (normalize)
            {
                // Transformiere Hip-Position
                Vector3 hipPos = new Vector3(frame[0], frame[1], frame[2]);
                Vector3 trans = Vector3.Transform(hipPos, alignment);
                outFrame[0] = trans.X;
                outFrame[1] = trans.Y;
                outFrame[2] = trans.Z;

                // Transformiere Hip-Rotation (Z, Y, X Reihenfolge -> Eulerwinkel)
                Vector3 rotEulerOriginal = new Vector3(frame[3], frame[4], frame[5]);

                Matrix4x4 rMat = Matrix4x4.CreateRotationZ((Single)Math.PI * rotEulerOriginal.Z / 180f) *
                                 Matrix4x4.CreateRotationY((Single)Math.PI * rotEulerOriginal.Y / 180f) *
                                 Matrix4x4.CreateRotationX((Single)Math.PI * rotEulerOriginal.X / 180f);

                // Kombiniere mit Alignment-Rotation
                Matrix4x4 combined = rMat * alignment;

                // Extrahiere Eulerwinkel daraus
                if (Matrix4x4.Decompose(combined, out _, out Quaternion q, out _))
                {
                    // Reached only when Decompose succeeds. Otherwise the copied original angles
                    // are written.
                    Vector3 euler = ToEulerAngles(q); // grad
                    outFrame[3] = euler.X;
                    outFrame[4] = euler.Y;
                    outFrame[5] = euler.Z;
                }
            }

            // Six decimals with invariant culture, space-separated, one frame per line.
            writer.WriteLine(String.Join(" ",
                Array.ConvertAll(outFrame, v => v.ToString("F6", CultureInfo.InvariantCulture))));
        }
    }

    /// <summary>
    /// Converts to roll, pitch and yaw in degrees. Pitch is clamped to ±90 when |sinp| reaches 1,
    /// which keeps Asin's argument in range.
    /// </summary>
    private Vector3 ToEulerAngles(Quaternion q)
    {
        Vector3 angles;

        // Roll (x-axis rotation)
        double sinr_cosp = 2 * (q.W * q.X + q.Y * q.Z);
        double cosr_cosp = 1 - 2 * (q.X * q.X + q.Y * q.Y);
        angles.X = (Single)(Math.Atan2(sinr_cosp, cosr_cosp) * 180.0 / Math.PI);

        // Pitch (y-axis rotation)
        double sinp = 2 * (q.W * q.Y - q.Z * q.X);
        if (Math.Abs(sinp) >= 1)
            angles.Y = (Single)(CopySign(Math.PI / 2, sinp) * 180.0 / Math.PI);
        else
            angles.Y = (Single)(Math.Asin(sinp) * 180.0 / Math.PI);

        // Yaw (z-axis rotation)
        double siny_cosp = 2 * (q.W * q.Z + q.X * q.Y);
        double cosy_cosp = 1 - 2 * (q.Y * q.Y + q.Z * q.Z);
        angles.Z = (Single)(Math.Atan2(siny_cosp, cosy_cosp) * 180.0 / Math.PI);

        return angles;
    }

    /// <summary>
    /// Returns |value| carrying the sign of sign. A zero sign gives the positive value.
    /// </summary>
    private static Double CopySign(Double value, Double sign)
    {
        return Math.Sign(sign) == -1 ? -Math.Abs(value) : Math.Abs(value);
    }

    /// <summary>
    /// The walk is pre-order, so the root comes first, which BvhProcessor uses via First(). The
    /// list is empty when no root was parsed.
    /// </summary>
    public List<Joint> GetAllJoints()
    {
        List<Joint> joints = new List<Joint>();
        TraverseJoints(root, joint => joints.Add(joint));
        return joints;
    }
    
    public List<String> GetAllJointNames()
    {
        List<String> names = new List<String>();
        TraverseJoints(root, joint => names.Add(joint.Name));
        // All End Site markers share the name EndSite and are dropped here.
        return names.Where(j => j != "EndSite").ToList();
    }

    private void TraverseJoints(Joint joint, Action<Joint> action)
    {
        if (joint == null) return;
        action(joint);
        foreach (Joint child in joint.Children)
        {
            TraverseJoints(child, action);
        }
    }

    /// <summary>
    /// Throws ArgumentOutOfRangeException for an index outside the parsed frames. The alignment is
    /// applied only when LoadBVH had normalize set and applyAlign is true.
    /// </summary>
    public System.Numerics.Vector3 GetJointWorldPosition(String jointName, Int32 frameIndex, Boolean applyAlign = true)
    {
        if (frameIndex < 0 || frameIndex >= motionFrames.Count)
            throw new ArgumentOutOfRangeException(nameof(frameIndex));

        Single[] frameData = motionFrames[frameIndex];
        Int32 channelPointer = 0;
        Vector3 pos = GetWorldPositionRecursive(root, frameData, ref channelPointer, Matrix4x4.Identity, jointName);
        
        if (normalize && applyAlign)
            pos = Vector3.Transform(pos, alignment);

        return pos;
    }

    /// <summary>
    /// Walks the tree in the frame's pre-order layout, consuming this joint's channels before
    /// visiting children so each child reads its own slice. Returns the world origin of targetName.
    /// Vector3.Zero stands for not found, so a child result of exactly zero moves the search on to
    /// the next sibling.
    /// </summary>
    private Vector3 GetWorldPositionRecursive(Joint joint, Single[] frameData, ref Int32 channelIndex, Matrix4x4 parentTransform, String targetName)
    {
        Single offsetX = joint.Offset[0];
        Single offsetY = joint.Offset[1];
        Single offsetZ = joint.Offset[2];

        Vector3 translation = Vector3.Zero;
        Vector3 rotation = Vector3.Zero;

        // Channels in korrekter BVH-Reihenfolge
        foreach (String channel in joint.Channels)
        {
            // Channel names outside the six cases still consume a value but have no effect.
            Single value = frameData[channelIndex++];
            switch (channel)
            {
                case "Xposition": translation.X = value; break;
                case "Yposition": translation.Y = value; break;
                case "Zposition": translation.Z = value; break;
                case "Xrotation": rotation.X = value; break;
                case "Yrotation": rotation.Y = value; break;
                case "Zrotation": rotation.Z = value; break;
            }
        }

        // Lokale Transformation: R(r) * T(t) * T(offset) in richtiger Reihenfolge!
        Matrix4x4 localMatrix = Matrix4x4.Identity;
        // With row vectors this applies rotation, then channel translation, then offset. The
        // joint's own origin therefore lands at translation plus offset in the parent frame, while
        // the rotation only turns its children.
        localMatrix *= CreateRotationMatrix(rotation);
        // Channel translation is applied only for joints that carry an Xposition channel.
        if (joint.Channels.Contains("Xposition"))
            localMatrix *= Matrix4x4.CreateTranslation(translation);
        localMatrix *= Matrix4x4.CreateTranslation(new Vector3(offsetX, offsetY, offsetZ));

        // Local before parent, so the parent transform is applied after this joint's.
        Matrix4x4 worldTransform = localMatrix * parentTransform;

        if (joint.Name == targetName)
            return Vector3.Transform(Vector3.Zero, worldTransform);

        foreach (Joint child in joint.Children)
        {
            Vector3 result = GetWorldPositionRecursive(child, frameData, ref channelIndex, worldTransform, targetName);
            if (result != Vector3.Zero)
                return result;
        }

        return Vector3.Zero;
    }
    
    private Matrix4x4 CreateRotationMatrix(Vector3 eulerAngles)
    {
        // Reihenfolge: Z, then Y, then X (common for BVH)
        Matrix4x4 rotZ = Matrix4x4.CreateRotationZ((Single)Math.PI * eulerAngles.Z / 180f);
        Matrix4x4 rotY = Matrix4x4.CreateRotationY((Single)Math.PI * eulerAngles.Y / 180f);
        Matrix4x4 rotX = Matrix4x4.CreateRotationX((Single)Math.PI * eulerAngles.X / 180f);

        // Degrees are converted to radians. With row vectors, the Z rotation acts first on a
        // point.
        return rotZ * rotY * rotX;
    }

    /// <summary>
    /// A tree node for one ROOT, JOINT or End Site entry. Channels keep file order, and Offset
    /// holds X, Y and Z.
    /// </summary>
    public class Joint
    {
        public String Name;
        public Joint Parent;
        public List<String> Channels = new List<String>();
        public List<Joint> Children = new List<Joint>();
        public Single[] Offset = new Single[3];
    }
}
