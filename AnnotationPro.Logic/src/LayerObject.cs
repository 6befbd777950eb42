/*
 * Models one annotation layer, the time segments it owns, and the display state used to draw and
 * hit-test it. The layer and its SegmentCollection keep each segment's IdLayer equal to the
 * layer's Id. Assigning Segments hands the layer to the collection as ParentLayer, and the
 * collection's Add and Insert then stamp that Id on each item. Selection, range search and Crop
 * change segments in place, so the segments' Start and End setters also update any sticked
 * neighbours. Copy builds a detached layer with a new Id, with or without re-stamped segment
 * copies.
 */
using AnnotationPro.Shared;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using static AnnotationPro.Shared.EventHandlers;

namespace AnnotationPro.Logic
{
    [Serializable]
    public class LayerObject
    {
        /// <summary>
        /// Each new layer gets a fresh Id and an empty segment list already bound to it. Height is
        /// set here before any handler can be attached, so this assignment raises no Changed event.
        /// </summary>
        public LayerObject()
        {
            Id = Guid.NewGuid();
            Name = string.Empty;
            ForeColor = SystemColors.ControlText;
            BackColor = SystemColors.Control;
            IsSelected = false;
            ClosedLayerHeight = 24;
            CoordinateControlStyle = 0;
            IsClosed = false;
            ShowOnSpectrogram = false;
            ShowAsChart = false;
            ChartMinimum = -50;
            ChartMaximum = 50;
            IsLockedInSession = false;
            ShowBoundaries = true;
            IncludeInFrequency = false;
            Tag = new object();
            Parameter1Name = "Parameter 1";
            Parameter2Name = "Parameter 2";
            Parameter3Name = "Parameter 3";
            IsVisible = true;
            IsDragging = false;
            FontSize = Options.Instance.DefaultLayerFontSize;
            IsDraggingBottom = false;
            Segments = new SegmentCollection();
            Height = 70;
            IsLocked = false;
            VideoPlayerIndex = 0;
            Segments.ParentLayer = this;
        }
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        public event ChangedHandler Changed;
        /// <summary>
        /// ForeColor
        /// </summary>
        public Color ForeColor { get; set; }
        /// <summary>
        /// BackColor
        /// </summary>
        public Color BackColor { get; set; }

        /// <summary>
        /// Backing field for Segments; assign through the property so the collection learns its
        /// parent layer.
        /// </summary>
        private SegmentCollection segments;
        /// <summary>
        /// Segments
        /// </summary>
        public SegmentCollection Segments
        {
            get { return segments; }
            set {
                segments = value;
                // Only the collection's ParentLayer is updated. Segments already inside an
                // assigned collection keep whatever IdLayer they had until they are added again. A
                // null value is stored as is.
                if (Segments != null)
                {
                    Segments.ParentLayer = this;
                }
            }
        }
        /// <summary>
        /// IsSelected
        /// </summary>
        public bool IsSelected { get; set; }
        /// <summary>
        /// Height of closed layer
        /// </summary>
        public int ClosedLayerHeight { get; private set; }

        private int height;
        /// <summary>
        /// Height
        /// </summary>
        public int Height {
            get { return height; }
            // Raises Changed on every assignment, with this layer as sender, even when the value
            // is unchanged.
            set {
                height = value;
                if(Changed != null) Changed(this, new EventArgs());
            }
        }
        /// <summary>
        /// CoordinateControlStyle
        /// </summary>
        public int CoordinateControlStyle { get; set; }

        private bool isLocked;
        /// <summary>
        /// IsLocked
        /// </summary>
        public bool IsLocked {
            get { return isLocked; }
            // Locking also drops the selection of every segment in the layer; unlocking leaves the
            // selection as it is.
            set {
                isLocked = value;
                if (isLocked) ClearSegmentSelection();
            }
        }
        /// <summary>
        /// IsClosed
        /// </summary>
        public bool IsClosed { get; set; }
        /// <summary>
        /// ShowOnSpectrogram
        /// </summary>
        public bool ShowOnSpectrogram { get; set; }
        /// <summary>
        /// ShowAsChart
        /// </summary>
        public bool ShowAsChart { get; set; }
        /// <summary>
        /// ChartMinimum
        /// </summary>
        public double ChartMinimum { get; set; }
        /// <summary>
        /// ChartMaximum
        /// </summary>
        public double ChartMaximum { get; set; }
        /// <summary>
        /// IsLockedInSession
        /// </summary>
        public bool IsLockedInSession { get; set; }
        /// <summary>
        /// ShowBoundaries
        /// </summary>
        public bool ShowBoundaries { get; set; }
        /// <summary>
        /// IncludeInFrequency
        /// </summary>
        public bool IncludeInFrequency { get; set; }

        private Rectangle controlRectangle;
        /// <summary>
        /// ControlRectangle
        /// </summary>
        public Rectangle ControlRectangle
        {
            // While the layer is hidden, the stored rectangle is kept but callers see (-1, -1, -1,
            // -1). Its width is negative, so Rectangle.Contains on it always returns false.
            get
            {
                if (IsVisible) return controlRectangle;
                else return new Rectangle(-1, -1, -1, -1);
            }
            set { controlRectangle = value; }
        }
        /// <summary>
        /// TAG
        /// </summary>
        public object Tag { get; set; }
        /// <summary>
        /// Parameter1Name
        /// </summary>
        public string Parameter1Name { get; set; }
        /// <summary>
        /// Parameter2Name
        /// </summary>
        public string Parameter2Name { get; set; }
        /// <summary>
        /// Parameter3Name
        /// </summary>
        public string Parameter3Name { get; set; }
        /// <summary>
        /// IsVisible
        /// </summary>
        public bool IsVisible { get; set; }
        /// <summary>
        /// FontSize
        /// </summary>
        public int FontSize { get; set; }
        /// <summary>
        /// VideoPlayerIndex
        /// </summary>
        public int VideoPlayerIndex { get; set; }

        public Rectangle NameAreaRectangle
        {
            // The name area is inset 5 pixels from the top-left of ControlRectangle and is 10
            // pixels shorter. It is 100 wide for a closed or session-locked layer and 15 wide
            // otherwise. Example: an open layer at (0, 40, 800, 70) gives (5, 45, 15, 60).
            get {
                if (IsClosed || IsLockedInSession)
                {
                    return new Rectangle(ControlRectangle.Left + 5, ControlRectangle.Top + 5, 100, ControlRectangle.Height - 10);
                }
                else
                {
                    return new Rectangle(ControlRectangle.Left + 5, ControlRectangle.Top + 5, 15, ControlRectangle.Height - 10);
                }
            }
        }

        public SegmentObject SelectedSegment
        {
            // Returns the first selected segment in list order, or null when none is selected; any
            // later selected segments are ignored.
            get
            {                
                foreach (SegmentObject segment in Segments)
                    if (segment.IsSelected) return segment;
                return null;
            }            
        }

        public SegmentCollection SelectedSegments
        {
            get
            {
                // The result has no ParentLayer, so adding to it leaves each segment's IdLayer
                // untouched. It holds the same segment objects, not copies.
                var segments = new SegmentCollection();
                foreach (SegmentObject segment in Segments)
                    if (segment.IsSelected) segments.Add(segment);
                return segments;
            }
        }

        public bool IsDragging { get; set; }
        public bool IsDraggingBottom { get; set; }

        /// <summary>
        /// Returns the height the layer takes on screen. A hidden layer gives 0 even if it is
        /// closed. A closed or session-locked layer gives ClosedLayerHeight, which is 24 unless
        /// changed. Otherwise it gives Height.
        /// </summary>
        public int GetCurrentHeight()
        {
            if (!IsVisible) return 0;
            else if (IsClosed || IsLockedInSession) return ClosedLayerHeight;
            else return Height;
        }

        public LayerObject Copy()
        {
            return Copy(false);
        }

        public string Text { 
            get { return Name; } 
        }
        /// <summary>
        /// Any non-zero VideoPlayerIndex marks the layer as a video target; 0, the default, means
        /// none.
        /// </summary>
        public bool IsVideoTarget
        {
            get { return VideoPlayerIndex != 0; }
        }

        /// <summary>
        /// The copy gets its own new Id from the constructor. IsLockedInSession, ControlRectangle,
        /// the dragging flags and Changed subscribers are not copied. Tag is the same object, not a
        /// clone.
        /// </summary>
        public LayerObject Copy(bool withSegments)
        {
            LayerObject layer = new LayerObject();
            layer.BackColor = this.BackColor;
            layer.ChartMaximum = this.ChartMaximum;
            layer.ChartMinimum = ChartMinimum;
            layer.CoordinateControlStyle = CoordinateControlStyle;
            layer.ForeColor = ForeColor;
            layer.Height = Height;
            layer.IncludeInFrequency = IncludeInFrequency;
            layer.IsClosed = IsClosed;
            // Setting IsLocked here clears selection only on the copy's still-empty segment list,
            // so segment copies added below keep their IsSelected values.
            layer.IsLocked = IsLocked;
            layer.Name = Name;
            layer.ShowAsChart = ShowAsChart;
            layer.ShowBoundaries = ShowBoundaries;
            layer.ShowOnSpectrogram = ShowOnSpectrogram;
            layer.Tag = Tag;
            layer.Parameter1Name = Parameter1Name;
            layer.Parameter2Name = Parameter2Name;
            layer.Parameter3Name = Parameter3Name;
            layer.IsSelected = IsSelected;
            layer.IsVisible = IsVisible;
            layer.FontSize = FontSize;
            layer.VideoPlayerIndex = VideoPlayerIndex;
            if(withSegments)
            {
                foreach (SegmentObject segment in Segments)
                {
                    // Segment copies get new Ids and no sticked-neighbour links, and their IdLayer
                    // is pointed at the new layer.
                    var s = segment.Copy();
                    s.IdLayer = layer.Id;
                    layer.Segments.Add(s);                    
                } 
            }
            return layer;
        }

        public void ClearSegmentSelection()
        {
            foreach (SegmentObject segment in Segments)
            {
                segment.IsSelected = false;
            }
        }

        /// <summary>
        /// Collects segments lying wholly inside [start, end]. When onlySegmentsFullInRange is
        /// false, it also takes segments that overlap the left edge, overlap the right edge or
        /// cover the whole range. Example for 100 to 200: 120-180 always matches; 50-150, 150-250
        /// and 50-250 match only when partial matches are allowed; 50-100 only touches the edge and
        /// never matches. A segment wholly inside fails all three partial tests, so nothing is
        /// added twice.
        /// </summary>
        public SegmentCollection FindSegmentsInRange(float start, float end, bool onlySegmentsFullInRange)
        {
            SegmentCollection usedSegments = new SegmentCollection();
            foreach (SegmentObject segment in Segments)
            {
                if (segment.Start >= start && segment.End <= end) usedSegments.Add(segment);
                if (!onlySegmentsFullInRange)
                {
                    if (segment.Start < start && segment.End > start && segment.End <= end) { usedSegments.Add(segment); continue; }
                    if (segment.End > end && segment.Start >= start && segment.Start < end) { usedSegments.Add(segment); continue; }
                    if (segment.Start < start && segment.End > end) { usedSegments.Add(segment); continue; }
                }
            }
            return usedSegments;
        }
        public void InvertSegmentSelection()
        {
            foreach (SegmentObject segment in Segments)            
                segment.IsSelected = !segment.IsSelected;                
        }
        /// <summary>
        /// Moves segments in layers
        /// Removes segments that are outside range
        /// Shortens segments that partly out of range
        /// </summary>
        public void Crop(float start, float end)
        {
            // Removals are gathered first and applied after the loop, because changing a List
            // while enumerating it throws InvalidOperationException.
            SegmentCollection removingSegments = new SegmentCollection();
            foreach (SegmentObject segment in Segments)
            {
                //nije u rezu
                if(segment.End <= start || segment.Start >= end) { removingSegments.Add(segment); continue; }
                //prelazi zlijeva
                if (segment.Start < start && segment.End > start) { 
                    // Moving Start keeps Duration, which would shift End too, so the old End is
                    // saved and restored, clamped to the crop end. Example with a crop of 100 to
                    // 300: 50-150 becomes 100-150, and 50-400 becomes 100-300.
                    var _end = segment.End;
                    segment.Start = start;
                    if(_end > end)
                        segment.End = end;
                    else
                        segment.End = _end;
                    continue; 
                }
                //prelazi zdesna
                if (segment.Start < end && segment.End > end) { 
                    segment.End = end;
                    continue; 
                }
            }
            foreach (SegmentObject segment in removingSegments)            
                Segments.Remove(segment);
            // Every remaining segment is then shifted left by start, so the cropped range begins
            // at 0; Duration is kept, so End moves with it. Example with a crop of 100 to 300:
            // 150-350 is cut to 150-300 and then becomes 50-200.
            foreach (SegmentObject segment in Segments)
                segment.Start -= start;
        }
    }


    /// <summary>
    /// A list of segments that can know its owning layer; the hiding Add, AddRange and Insert set
    /// each item's IdLayer to that layer's Id. These methods use new rather than override, so calls
    /// made through a List&lt;SegmentObject&gt; reference reach the base methods and skip this.
    /// Remove and Clear leave IdLayer as it is.
    /// </summary>
    [Serializable]
    public class SegmentCollection : List<SegmentObject>
    {
        private LayerObject parentLayer;

        public LayerObject ParentLayer {
            get { return parentLayer; }
            set { parentLayer = value; }
        }
        public SegmentCollection()
        {
        }
        new public void Add(SegmentObject item)
        {
            base.Add(item);
            if (parentLayer != null) item.IdLayer = parentLayer.Id;
        }

        new public void AddRange(IEnumerable<SegmentObject> segments)
        {
            foreach (var segment in segments)
                Add(segment);
        }

        new public void Insert(int index, SegmentObject item)
        {
            base.Insert(index, item);
            if (parentLayer != null) item.IdLayer = parentLayer.Id;
        }

        public void ClearSelection()
        {
            foreach (SegmentObject segment in this)
            {
                segment.IsSelected = false;
            }
        }

        public void SelectAllSegments()
        {
            foreach (SegmentObject segment in this)
            {
                segment.IsSelected = true;
            }
        }

        public SegmentObject ById(Guid id)
        {
            foreach (var segment in this)
                if (segment.Id == id) return segment;
            return null;
        }

        /// <summary>
        /// Copies each segment, but the new collection has no ParentLayer, so the copies keep the
        /// IdLayer of their originals.
        /// </summary>
        public SegmentCollection Copy() {

            SegmentCollection segments = new SegmentCollection();
            foreach (SegmentObject segment in this)
            {
                segments.Add(segment.Copy());
            }
            return segments;
            
        }

        /// <summary>
        /// Returns the segment with the smallest Start; on ties the earliest in the list wins, and
        /// an empty collection gives null.
        /// </summary>
        public SegmentObject MostLeftSegment { get { 
            SegmentObject mostLeft = null;
            foreach(var segment in this)
            {
                if (mostLeft == null) mostLeft = segment;
                else
                    if (segment.Start < mostLeft.Start) mostLeft = segment;
            }
            return mostLeft;
        } 
        }

        /// <summary>
        /// Returns the segment with the largest End, which need not be the one that starts last;
        /// ties keep the earliest, and an empty collection gives null.
        /// </summary>
        public SegmentObject MostRightSegment
        {
            get
            {
                SegmentObject mostRight = null;
                foreach (var segment in this)
                {
                    if (mostRight == null) mostRight = segment;
                    else
                        if (segment.End > mostRight.End) mostRight = segment;
                }
                return mostRight;
            }
        }

        public SegmentObject FindLeftNeighbour(SegmentObject segment)
        {
            return FindLeftNeighbour(segment, false);
        }

        public SegmentObject FindLeftNeighbour(SegmentObject segment, bool sticked)
        {
            return FindLeftNeighbour(segment, sticked, 1);
        }

        /// <summary>
        /// Among segments starting strictly before segment.Start, picks the one that starts latest;
        /// on equal starts, the later one in the list wins. When sticked, a candidate must also end
        /// strictly within stickApproximation of segment.Start. With the default of 1 and
        /// segment.Start at 100, an End of 99.5 qualifies but an End of 99 does not. Returns null
        /// when none qualify.
        /// </summary>
        public SegmentObject FindLeftNeighbour(SegmentObject segment, bool sticked, uint stickApproximation)
        {
            SegmentObject neighbour = null;
            foreach(var x in this)
            {
                if (x.Start < segment.Start)
                {
                    if (!sticked || Math.Abs(x.End - segment.Start) < stickApproximation)
                    {
                        if (neighbour == null || (neighbour != null && x.Start >= neighbour.Start))
                        {
                            neighbour = x;
                        }
                    }
                }
            }
            return neighbour;
        }

        public SegmentObject FindRightNeighbour(SegmentObject segment)
        {
            return FindRightNeighbour(segment, false);
        }

        public SegmentObject FindRightNeighbour(SegmentObject segment, bool sticked)
        {
            return FindRightNeighbour(segment, sticked, 1);
        }

        /// <summary>
        /// Mirrors FindLeftNeighbour: among segments starting strictly after segment.Start, picks
        /// the earliest start and keeps the first one on ties. When sticked, the candidate's Start
        /// must lie within stickApproximation of segment.End. A segment with the same Start as the
        /// given one is never chosen by either search.
        /// </summary>
        public SegmentObject FindRightNeighbour(SegmentObject segment, bool sticked, uint stickApproximation)
        {
            SegmentObject neighbour = null;
            foreach (var x in this)
            {
                if (x.Start > segment.Start)
                {
                    if (!sticked || Math.Abs(x.Start - segment.End) < stickApproximation)
                    {
                        if (neighbour == null || (neighbour != null && x.Start < neighbour.Start))
                        {
                            neighbour = x;
                        }
                    }
                }
            }
            return neighbour;
        }

    }
}
