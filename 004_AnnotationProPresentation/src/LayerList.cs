using System;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class LayerList : UserControl
    {
        public LayerList()
        {
        }

        public Synchronizer Synchronizer { get; set; }
    }
}
