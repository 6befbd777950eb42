

namespace AnnotationPro.Presentation
{
    public enum FFTFilterWindow
    {
        Hamming,
        Blackman,
        Gauss,
        Hann,
        Bartlett,
        BartlettHann,
        Triangle
    }
}
