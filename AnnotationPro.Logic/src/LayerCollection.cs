/*
 * Keeps an ordered list of annotation layers with lookups by Guid and by name, plus a description
 * string. The hiding Add, Remove and Insert raise Changed after each call. The segment helpers
 * work across layers. Neighbour searches find the segment's own layer through segment.IdLayer and
 * hand off to that layer's segment collection. Snap searches scan every open, visible layer for
 * the boundary nearest the segment and record on both segments which edge matched. Copy builds a
 * new collection, optionally keeping layer ids and re-pointing copied segments at them.
 */
using AnnotationPro.Shared;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace AnnotationPro.Logic
{
    [Serializable]
    public class LayerCollection : List<LayerObject>
    {
        private string description = string.Empty;
        public LayerCollection() { }

        /// <summary>
        /// Linear scan that returns the first layer whose Id equals layerId, or null when none
        /// does; the neighbour lookups rely on this to resolve segment.IdLayer.
        /// </summary>
        public LayerObject FindById(Guid layerId)
        {
            foreach (LayerObject l in this)
            {
                if (l.Id == layerId)
                    return l;
            }
            return null;
        }

        /// <summary>
        /// Exact, case-sensitive string equality; when several layers share a name, the earliest in
        /// list order wins, and null comes back when none match.
        /// </summary>
        public LayerObject FindByName(string layerName)
        {
            foreach (LayerObject l in this)
            {
                if (l.Name == layerName)
                    return l;
            }
            return null;
        }

        public string Description
        {
            get => description;
            set => description = value;
        }

        /// <summary>
        /// Raised only by the Add, Remove and Insert declared below; because they hide rather than
        /// override, AddRange, Clear, RemoveAt and any call made through a List&lt;LayerObject&gt;
        /// reference change the list without raising it.
        /// </summary>
        public event EventHandlers.ChangedHandler Changed;

        #region selection

        /// <summary>
        /// Shorthand that deselects every layer and every segment in one pass.
        /// </summary>
        public void ClearSelection()
        {
            ClearSelection(true, true);
        }

        #endregion

        #region collection

        /// <summary>
        /// Changed fires after the base add, so handlers already see the new layer in the list.
        /// </summary>
        public new void Add(LayerObject layer)
        {
            base.Add(layer);

            if (this.Changed != null)
                Changed(this, new EventArgs());
        }

        /// <summary>
        /// The result of base.Remove is ignored, so Changed fires even when the layer was not in
        /// the collection.
        /// </summary>
        public new void Remove(LayerObject layer)
        {
            base.Remove(layer);

            if (this.Changed != null)
                Changed(this, new EventArgs());
        }

        public new void Insert(int index, LayerObject item)
        {
            base.Insert(index, item);

            if (this.Changed != null)
                Changed(this, new EventArgs());
        }

        #endregion

        #region Segments

        /// <summary>
        /// The two flags are independent, e.g. (false, true) deselects segments but leaves layer
        /// selection untouched.
        /// </summary>
        public void ClearSelection(bool clearLayers, bool clearSegments)
        {
            foreach (LayerObject layer in this)
            {
                if (clearLayers)
                    layer.IsSelected = false;

                foreach (SegmentObject segment in layer.Segments)
                {
                    if (clearSegments)
                        segment.IsSelected = false;
                }
            }
        }

        /// <summary>
        /// Defaults to sticked = false and a stick approximation of 1 via the overload chain.
        /// </summary>
        public SegmentObject FindLeftNeighbour(SegmentObject segment)
        {
            return FindLeftNeighbour(segment, false);
        }

        public SegmentObject FindLeftNeighbour(SegmentObject segment, bool sticked)
        {
            return FindLeftNeighbour(segment, sticked, 1);
        }

        /// <summary>
        /// Returns null when the segment's IdLayer matches no layer here; otherwise the layer's own
        /// segment collection decides what counts as the left neighbour and how sticking is judged.
        /// </summary>
        public SegmentObject FindLeftNeighbour(SegmentObject segment, bool sticked, uint stickApproximation)
        {
            LayerObject layer = this.FindById(segment.IdLayer);

            if (layer == null)
                return null;

            return layer.Segments.FindLeftNeighbour(segment, sticked, stickApproximation);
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
        /// Same resolution as the left search: null for an unknown IdLayer, otherwise delegated to
        /// the owning layer's segments.
        /// </summary>
        public SegmentObject FindRightNeighbour(SegmentObject segment, bool sticked, uint stickApproximation)
        {
            LayerObject layer = FindById(segment.IdLayer);

            if (layer == null)
                return null;

            return layer.Segments.FindRightNeighbour(segment, sticked, stickApproximation);
        }

        /// <summary>
        /// Matches segment.Start against the Start and End of every other snappable segment, except
        /// its left-sticked neighbour, and returns the closest one, or null. Example with threshold
        /// 50 and segment.Start 1000: A.Start 1030 gives distance 30, then B.End 990 gives 10, so B
        /// wins with SnapSide Right and segment.SnapSide becomes Left. A candidate that is later
        /// replaced keeps the SnapSide it was given.
        /// </summary>
        public SegmentObject FindLeftSnapTarget(SegmentObject segment, float minimumDistanceInSamples)
        {
            // Reset first so a call that finds nothing leaves the segment marked None.
            segment.SnapSide = SegmentObject.SnappingSide.None;
            // Starting from the threshold means only distances strictly below it qualify, and on
            // equal distances the first one found stays.
            float closestDistance = minimumDistanceInSamples;
            SegmentObject result = null;
            foreach (LayerObject layer in this)
            {
                // Closed or hidden layers never offer snap targets, so their segments cannot be
                // picked.
                if (!layer.IsClosed && layer.IsVisible)
                {
                    foreach (SegmentObject foreachSegment in layer.Segments)
                    {
                        if (foreachSegment != segment && foreachSegment.IgnoreInSnap == false && foreachSegment != segment.LeftStickedNeighbour)
                        {
                            float length = Math.Abs(foreachSegment.Start - segment.Start);
                            if (length < closestDistance)
                            {
                                closestDistance = length;
                                result = foreachSegment;
                                result.SnapSide = SegmentObject.SnappingSide.Left;
                                segment.SnapSide = SegmentObject.SnappingSide.Left;
                            }

                            length = Math.Abs(foreachSegment.End - segment.Start);
                            if (length < closestDistance)
                            {
                                closestDistance = length;
                                result = foreachSegment;
                                result.SnapSide = SegmentObject.SnappingSide.Right;
                                segment.SnapSide = SegmentObject.SnappingSide.Left;
                            }

                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Mirror of the left search: it matches segment.End against other segments' edges, skips
        /// the right-sticked neighbour, and sets segment.SnapSide to Right on a hit.
        /// </summary>
        public SegmentObject FindRightSnapTarget(SegmentObject segment, float minimumDistanceInSamples)
        {
            segment.SnapSide = SegmentObject.SnappingSide.None;
            float closestDistance = minimumDistanceInSamples;
            SegmentObject result = null;
            foreach (LayerObject layer in this)
            {
                if (!layer.IsClosed && layer.IsVisible)
                {
                    foreach (SegmentObject foreachSegment in layer.Segments)
                    {
                        if (foreachSegment != segment && foreachSegment.IgnoreInSnap == false && foreachSegment != segment.RightStickedNeighbour)
                        {
                            float length = Math.Abs(foreachSegment.Start - segment.End);
                            if (length < closestDistance)
                            {
                                closestDistance = length;
                                result = foreachSegment;
                                result.SnapSide = SegmentObject.SnappingSide.Left;
                                segment.SnapSide = SegmentObject.SnappingSide.Right;
                            }

                            length = Math.Abs(foreachSegment.End - segment.End);
                            if (length < closestDistance)
                            {
                                closestDistance = length;
                                result = foreachSegment;
                                result.SnapSide = SegmentObject.SnappingSide.Right;
                                segment.SnapSide = SegmentObject.SnappingSide.Right;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Tries all four edge pairs (start–start, end–start, start–end, end–end) per candidate and
        /// keeps the single closest. The result's SnapSide names its matched edge, and
        /// segment.SnapSide names which of the moving segment's own edges matched. No sticked
        /// neighbour is excluded here. Checks run in that order, so on equal distances the earlier
        /// pair wins.
        /// </summary>
        public SegmentObject FindSnapTarget(SegmentObject segment, float minimumDistanceInSamples)
        {
            segment.SnapSide = SegmentObject.SnappingSide.None;
            float closestDistance = minimumDistanceInSamples;
            SegmentObject result = null;
            foreach (LayerObject layer in this)
            {
                if (!layer.IsClosed && layer.IsVisible)
                {
                    foreach (SegmentObject foreachSegment in layer.Segments)
                    {
                        if (foreachSegment != segment && foreachSegment.IgnoreInSnap == false)
                        {
                            float length = Math.Abs(foreachSegment.Start - segment.Start);
                            if (length < closestDistance)
                            {
                                closestDistance = length;
                                result = foreachSegment;
                                result.SnapSide = SegmentObject.SnappingSide.Left;
                                segment.SnapSide = SegmentObject.SnappingSide.Left;
                            }

                            length = Math.Abs(foreachSegment.End - segment.Start);
                            if (length < closestDistance)
                            {
                                closestDistance = length;
                                result = foreachSegment;
                                result.SnapSide = SegmentObject.SnappingSide.Right;
                                segment.SnapSide = SegmentObject.SnappingSide.Left;
                            }

                            length = Math.Abs(foreachSegment.Start - segment.End);
                            if (length < closestDistance)
                            {
                                closestDistance = length;
                                result = foreachSegment;
                                result.SnapSide = SegmentObject.SnappingSide.Left;
                                segment.SnapSide = SegmentObject.SnappingSide.Right;
                            }

                            length = Math.Abs(foreachSegment.End - segment.End);
                            if (length < closestDistance)
                            {
                                closestDistance = length;
                                result = foreachSegment;
                                result.SnapSide = SegmentObject.SnappingSide.Right;
                                segment.SnapSide = SegmentObject.SnappingSide.Right;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Unlike snapping, this includes closed and hidden layers. Which segments count as in
        /// range is left entirely to SegmentObject.InRange.
        /// </summary>
        public SegmentCollection FindSegmentsInRange(float rangeStart, float rangeEnd)
        {
            SegmentCollection segments = new SegmentCollection();
            foreach (LayerObject layer in this)
                foreach (SegmentObject segment in layer.Segments)
                    if (segment.InRange(rangeStart, rangeEnd) == true)
                        segments.Add(segment);

            return segments;
        }

        #endregion

        #region Copy / Paste

        /// <summary>
        /// Builds a detached copy that carries the Description over. The new collection has no
        /// Changed handlers yet, so its Add calls notify no one.
        /// </summary>
        public LayerCollection Copy(bool withId, bool withSegments)
        {
            LayerCollection newLayers = new LayerCollection();
            newLayers.Description = this.Description;
            // Layers are copied in the source order.
            foreach (LayerObject layer in this)
            {
                // Whether segments are copied, and what Id a copy gets when withId is false, is
                // decided by LayerObject.Copy.
                LayerObject newLayer = layer.Copy(withSegments);
                if (withId)
                {
                    // Keeping the id would leave copied segments pointing at whatever IdLayer Copy
                    // gave them, so each segment is re-pointed to the kept id; FindById on the
                    // copy then resolves them.
                    newLayer.Id = layer.Id;

                    foreach (SegmentObject segment in newLayer.Segments)
                    {
                        segment.IdLayer = layer.Id;
                    }
                }
                lock (newLayers)
                {
                    newLayers.Add(newLayer);
                }
            }

            return newLayers;
        }


        #endregion
    }
}
