/*
 * Declares the delegate signatures used for events across the shared code as nested types of one
 * class, along with the two event-argument classes that carry data. Every delegate takes a sender
 * and an EventArgs-derived value. Only the annotation-changed and selection-changed handlers
 * receive a specific argument type; the rest receive plain EventArgs.
 */
namespace AnnotationPro.Shared
{
    using System;

    #region EventHandlers

    /// <summary>
    /// Holds no state and serves only as a container, so callers reach its members through it, as
    /// in EventHandlers.SelectionChangedEventArgs.
    /// </summary>
    public class EventHandlers
    {
        public delegate void AnnotationBordersChangedHandler(object sender, EventArgs e);
        public delegate void AnnotationChangedHandler(object sender, AnnotationChangedEventArgs e);
        public delegate void ChangedHandler(object sender, EventArgs e);
        public delegate void ClosingHandler(object sender, EventArgs e);
        public delegate void EditChangedHandler(object sender, EventArgs e);
        public delegate void InputStyleChangedHandler(object sender, EventArgs e);
        public delegate void ModifiedHandler(object sender, EventArgs e);
        public delegate void OnAddNewSegmentEventHandler(object sender, EventArgs e);
        public delegate void OnEditHandler(object sender, EventArgs e);
        public delegate void OnNewHandler(object sender, EventArgs e);
        public delegate void OnOpenHandler(object sender, EventArgs e);
        public delegate void OnPlayHandler(object sender, EventArgs e);
        public delegate void OnSaveHandler(object sender, EventArgs e);
        public delegate void SelectionChangedHandler(object sender, SelectionChangedEventArgs e);
        public delegate void SessionModeChangedHandler(object sender, EventArgs e);
        public delegate void StateChangedHandler(object sender, EventArgs e);
        public delegate void VideoChangedHandler(object sender, EventArgs e);

        public class SelectionChangedEventArgs : EventArgs
        {
            #region Properties

            /// <summary>
            /// Defaults to true, so an instance made with the parameterless constructor still
            /// reports true; only the bool overload can set it to false at construction.
            /// </summary>
            public bool UpdateCursorPosition { get; set; } = true;

            #endregion Properties

            #region Methods

            public SelectionChangedEventArgs()
            {
            }

            public SelectionChangedEventArgs(bool updateCursorPosition)
            {
                this.UpdateCursorPosition = updateCursorPosition;
            }
            #endregion Methods
        }

        public class AnnotationChangedEventArgs : EventArgs
        {
            #region Properties

            public int LayerCount { get; set; }

            public int SegmentCount { get; set; }

            public long FileSize { get; set; }

            #endregion Properties

            #region Methods

            public AnnotationChangedEventArgs()
            {
            }

            /// <summary>
            /// Sets all three values at once; the parameterless overload leaves them at zero.
            /// </summary>
            public AnnotationChangedEventArgs(int layerCount, int segmentCount, long fileSize)
            {
                LayerCount = layerCount;
                SegmentCount = segmentCount;
                FileSize = fileSize;
            }
            #endregion Methods
        }
    }

    #endregion EventHandlers
}
