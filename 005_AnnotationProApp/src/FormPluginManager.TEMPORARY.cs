// TEMPORARY compile-only stand-in for AnnotationPro.Plugin.FormPluginManager, which the `plugin`
// branch writes in 002_AnnotationProPlugin. Delete this file when that branch is merged.
namespace AnnotationPro.Plugin
{
    public class FormPluginManager : System.Windows.Forms.Form
    {
    }
}
