/*
 * Defines the contract for a plugin class: Run receives the editor to act on.
 */
using AnnotationPro.Logic;
using AnnotationPro.Presentation;

namespace AnnotationPro.Plugin
{
    public interface IAnnotationPlugin
    {
        void Run(AnnotationEditor manager);
    }
}
