/*
 * Carries cursor, view start, zoom and selection values to listeners, with -1 in the five-value
 * constructor meaning "leave this field at 0".
 */
using System;

namespace AnnotationPro.Logic
{
    public class AudioEventArgs : EventArgs
    {
        public AudioEventArgs()
        {
        }


        /// <summary>
        /// Example: (500, -1, -1, -1, -1) gives CursorPosition 500 and zero for the rest, which
        /// also means -1 itself can never be sent.
        /// </summary>
        public AudioEventArgs(float cursorPosition, float startViewPosition, float zoomFactorX, float selectionStart, float selectionEnd)
        {
            if (cursorPosition != -1) this.CursorPosition = cursorPosition;
            if (startViewPosition != -1) this.StartViewPosition = startViewPosition;
            if (zoomFactorX != -1) this.ZoomFactorX = zoomFactorX;
            if (selectionStart != -1) this.SelectionStart = selectionStart;
            if (selectionEnd != -1) this.SelectionEnd = selectionEnd;
        }

        public float CursorPosition { get; set; }
        public float StartViewPosition { get; set; }
        public float ZoomFactorX { get; set; }
        public float SelectionStart { get; set; }
        public float SelectionEnd { get; set; }
    }
}
