using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    public partial class FormRateExceptionList : Form
    {
        public FormRateExceptionList()
        {
        }

        public List<string> RateExceptionList { get; set; }
    }
}
