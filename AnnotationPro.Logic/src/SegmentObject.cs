/*
 * Represents one segment measured in sample positions, with its label, annotation fields and
 * drawing and dragging state. End is always Start plus Duration. Changing Start moves the whole
 * segment, and setting End changes Duration. For segments linked as sticked neighbours, these
 * setters push the shared boundary into the neighbour so adjacent segments stay joined. Split,
 * SnapToTarget and Copy all work through these setters, and GetHeaderRow and GetCSVRow write
 * fifteen columns in matching order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace AnnotationPro.Logic
{
    [Serializable]
    public class SegmentObject : IComparable<SegmentObject>
    {
        public SegmentObject() { }

        /// <summary>
        /// Checks, if segment is between parameters starttime and endtime
        /// </summary>
        public bool InRange(float rangeStart, float rangeEnd)
        {
            // If Duration was never assigned, the field is still 0 and End equals Start, so this
            // test keeps such a segment at exactly rangeEnd out. Otherwise a segment counts only
            // if it lies wholly inside the range, edges included.
            if (start >= rangeEnd) return false;

            return Start >= rangeStart && End <= rangeEnd;
        }

        public SegmentObject(float start, float duration, string label)
        {
            Start = start;
            Duration = duration;
            Label = label;
        }

        /// <summary>
        /// Id of segment
        /// </summary>
        public Guid Id { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Id of parent layer
        /// </summary>
        public Guid IdLayer { get; set; }

        public SnappingSide SnapSide { get; set; }

        /// <summary>
        /// Label
        /// </summary>
        public string Label { get; set; } = string.Empty;

        private float start = 0f;
        /// <summary>
        /// Start - value in sample index
        /// </summary>
        public float Start {
            get { return start; }
            set {
                start = value;                
                // Negative positions are clamped to 0, and Duration is kept, so End moves by the
                // same amount. The left sticked neighbour's End is moved to the new Start. If that
                // neighbour links back here, its Duration setter sets this Start again, and the
                // inequality check stops the chain once both agree.
                if (start < 0) start = 0;
                if (this.LeftStickedNeighbour != null && LeftStickedNeighbour.End != start) LeftStickedNeighbour.End = start;
            }
        }

        /// <summary>
        /// Starts at 0; the Duration setter raises values below 1 to 1, but a segment whose
        /// Duration is never set keeps a length of 0.
        /// </summary>
        private float duration = 0;
        /// <summary>
        /// Duration - value in sample index
        /// </summary>
        public float Duration {
            get { return duration; }
            set {
                duration = value;
                // Lengths below 1 sample become 1. The right sticked neighbour then starts at the
                // new End while its old End is restored, so only its length changes. Example: this
                // 0-100 with a neighbour at 100-200; setting Duration to 150 makes the neighbour
                // 150-200.
                if (duration < 1) duration = 1;
                if (this.RightStickedNeighbour != null) {
                    var _end = RightStickedNeighbour.End;
                    RightStickedNeighbour.Start = this.End;
                    RightStickedNeighbour.End = _end;
                }
            }
        }
        /// <summary>
        /// End - value in sample index
        /// </summary>
        public float End {
            get { return this.Start + this.Duration; }
            set {
                // Values at or before Start are ignored, so End can never reach or pass Start.
                // Otherwise Duration absorbs the change, and its setter already moves the right
                // sticked neighbour.
                if (value <= this.Start) return;
                Duration = value - this.Start;
                if (this.RightStickedNeighbour != null) { 
                    var _end = RightStickedNeighbour.End;                    
                    RightStickedNeighbour.Start = this.End;
                    RightStickedNeighbour.End = _end;
                }
            }            
        }
        /// <summary>
        /// ForeColor of Segment
        /// </summary>
        public Color ForeColor { get; set; } = Color.Black;
        /// <summary>
        /// BackColor of Segment
        /// </summary>
        public Color BackColor { get; set; } = Color.White;

        public Color BorderColor { get; set; } = Color.Black;
        
        public bool IsDraggingStart { get; set; }
        public float DraggingMouseOffset { get; set; }
        public bool IsDraggingEnd { get; set; }
        public bool IsDragging { get; set; }
        public bool IgnoreInSnap { get; set; } 
        /// <summary>
        /// Feature
        /// </summary>
        public string Feature { get; set; } = string.Empty;
        /// <summary>
        /// Language
        /// </summary>
        public string Language { get; set; } = string.Empty;
        public object Tag { get; set; } = new object();
        public string Group { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string Parameter1 { get; set; } = string.Empty;
        public string Parameter2 { get; set; } = string.Empty;
        public string Parameter3 { get; set; } = string.Empty;
        public string Marker { get; set; } = string.Empty;
        public string RScript { get; set; } = string.Empty;  

        public enum SnappingSide
        {
            None = 0,
            Left = 1,
            Right = 2,
            Both = 3
        }       

        public SegmentObject LeftStickedNeighbour { get; set; }

        public SegmentObject RightStickedNeighbour { get; set; }

        public bool IsSelected { get; set; }
        /// <summary>
        /// ControlRectangle
        /// </summary>
        public Rectangle ControlRectangle { get; set; }

        public bool IsMarker { get; set; }
        public Dictionary<string, string> CustomParams { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Column names in the same order that GetCSVRow writes values; every field, the last one
        /// included, is followed by fieldSeparator.
        /// </summary>
        public static string GetHeaderRow(string fieldSeparator)
        {
            string text =
                string.Empty + "FileName" + fieldSeparator +
                "Start" + fieldSeparator +
                "End" + fieldSeparator +
                "Duration" + fieldSeparator +
                "Start (ms)" + fieldSeparator +
                "End (ms)" + fieldSeparator +
                "Duration (ms)" + fieldSeparator +
                "Label" + fieldSeparator +
                "Feature" + fieldSeparator +
                "Language" + fieldSeparator +
                "Name" + fieldSeparator +
                "Parameter1" + fieldSeparator +
                "Parameter2" + fieldSeparator +
                "Parameter3" + fieldSeparator +
                "Marker" + fieldSeparator;
            return text;
        }

        public string GetCSVRow(string fileName, int samplerate, string fieldSeparator)
        {

            // Sample positions are rounded with Math.Round, whose default rounds halves to even,
            // so 2.5 gives 2. Milliseconds are samples divided by samplerate times 1000, formatted
            // in the current culture. Example: Start 22050 at 44100 gives 500 ms.
            string text = 
                string.Empty + fileName + fieldSeparator + 
                Math.Round(this.start) + fieldSeparator +
                Math.Round(this.End) + fieldSeparator + 
                Math.Round(this.Duration) + fieldSeparator +
                (this.start / samplerate * 1000).ToString() + fieldSeparator +
                (this.End / samplerate * 1000).ToString() + fieldSeparator +
                (this.Duration / samplerate * 1000).ToString() + fieldSeparator +                
                Label + fieldSeparator + 
                Feature + fieldSeparator + 
                Language + fieldSeparator + 
                Name + fieldSeparator +
                Parameter1 + fieldSeparator +
                Parameter2 + fieldSeparator +
                Parameter3 + fieldSeparator+
                Marker + fieldSeparator;
            return text; 

        }


       /// <summary>
       /// Orders segments by Start, so sorting a list puts them in time order.
       /// </summary>
       public int CompareTo(SegmentObject other)
        {
            return this.Start.CompareTo(other.Start);
        }

        public int VideoOffset { get; set; }
        public Guid IdVideoFile { get; set; }
        public bool HasVideo { get { return IdVideoFile != Guid.Empty; } }

        /// <summary>
        /// The copy gets a new Id and an empty CustomParams. Sticked neighbours, SnapSide,
        /// ControlRectangle and dragging flags are not carried over, and Tag is shared. Duration
        /// goes through its setter, so a source length of 0 becomes 1.
        /// </summary>
        public SegmentObject Copy()
        {

            return new SegmentObject {
                IdLayer = this.IdLayer,
                BackColor = this.BackColor,
                BorderColor = this.BorderColor,
                Duration = this.Duration,
                Feature = this.Feature,
                ForeColor = this.ForeColor,
                Label = this.Label,
                Language = this.Language,
                Start = this.Start,
                IsSelected = this.IsSelected,
                Tag = this.Tag,
                Group = this.Group,
                Name = this.Name,
                Parameter1 = this.Parameter1,
                Parameter2 = this.Parameter2,
                Parameter3 = this.Parameter3,
                IsMarker = this.IsMarker,
                Marker = this.Marker,
                RScript = this.RScript,
                IdVideoFile = this.IdVideoFile,
                VideoOffset = this.VideoOffset
            };


        }

        public override string ToString()
        {
            return this.Label;
        }

        public SegmentObject Split(float position, float minimumDistance) {

            // Returns null without splitting when position is within minimumDistance of either
            // edge, edges included. Example: 100-300 with minimumDistance 10 splits at 180 but not
            // at 105.
            if (position <= this.Start + minimumDistance || position >= this.End - minimumDistance) return null;

            // The returned right part is a copy that keeps the original's selection and spans from
            // position to the old End. This segment keeps the left part and is deselected.
            // Example: 100-300 split at 180 leaves this as 100-180 and returns 180-300.
            SegmentObject rightPart = this.Copy();
            rightPart.Start = position;
            rightPart.End = this.End;
            End = position;
            this.IsSelected = false;

            return rightPart;

        }
    
        /// <summary>
        /// Moves this segment onto the target's snap point when they are closer than snapDistance,
        /// pairing this SnapSide with the target's: Left uses a Start and Right uses an End. While
        /// dragging, the whole segment moves and keeps its Duration; otherwise only the matched
        /// edge moves. Example: the target is Left at 1000 and this is Right, ending at 995, with
        /// snapDistance 10. Not dragging sets End to 1000; dragging sets Start so that End lands on
        /// 1000.
        /// </summary>
        public void SnapToTarget(SegmentObject snapTarget, float snapDistance)
        {

            if (snapTarget == null) return;

            if (snapTarget.SnapSide == SnappingSide.None) return;
            
            if (snapTarget.SnapSide == SnappingSide.Left && this.SnapSide == SnappingSide.Left)
            {
                if (Math.Abs(snapTarget.Start - this.Start) < snapDistance)
                {
                    if (this.IsDragging)
                        this.Start = snapTarget.Start;
                    else
                    {
                        // Setting Start alone would carry End along, so End is saved and restored;
                        // the segment is resized rather than moved.
                        var end = this.End;
                        this.Start = snapTarget.Start;
                        this.End = end;
                    }
                }
            }

            if (snapTarget.SnapSide == SnappingSide.Left && this.SnapSide == SnappingSide.Right)
            {
                if (Math.Abs(snapTarget.Start - this.End) < snapDistance)
                {
                    if (this.IsDragging)
                    {
                        this.Start = snapTarget.Start - this.Duration;
                    }
                    else this.End = snapTarget.Start;
                }
            }
            
            if (snapTarget.SnapSide == SnappingSide.Right && this.SnapSide == SnappingSide.Left)
            {
                if (Math.Abs(snapTarget.End - this.Start) < snapDistance)
                {
                    if (this.IsDragging)
                        this.Start = snapTarget.End;
                    else
                    {
                        var end = this.End;
                        this.Start = snapTarget.End;
                        this.End = end;
                    }
                }

            }

            if (snapTarget.SnapSide == SnappingSide.Right && this.SnapSide == SnappingSide.Right)
            {
                if (Math.Abs(snapTarget.End - this.End) < snapDistance)
                {
                    if (this.IsDragging)
                    {
                        this.Start = snapTarget.End - this.Duration;
                        return;
                    }

                    this.End = snapTarget.End;
                }
            }

        }



    }
}
