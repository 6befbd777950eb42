/*
 * Declares a two-value enum whose members select which waveform display behaviour applies.
 */
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.IO.IsolatedStorage;
using System.Runtime;
using System.Windows.Forms;
using AnnotationPro.Logic;
using AnnotationPro.Shared;
using AnnotationPro.Presentation.Properties;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Specifies magnification mode
    /// </summary>
    public enum WaveformMode
    {
        /// <summary>
        /// As the first member, Navigator has value 0, so any unassigned WaveformMode field or
        /// default(WaveformMode) is Navigator.
        /// </summary>
        Navigator,
        /// <summary>
        /// Editor has value 1.
        /// </summary>
        Editor
    }

}
