/*
 * Groups an annotation, an audio object and a culture into one mutable holder; each property stays
 * null until assigned.
 */
using AnnotationPro.Logic;
using System.Globalization;

namespace AnnotationPro.Presentation
{
    public class SpectrogramBackgroundArgument
    {
        public Annotation Annotation { get; set; }
        public Audio Audio { get; set; }
        public CultureInfo CultureInfo { get; set; }
    }
}
