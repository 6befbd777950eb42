/*
 * Pairs an integer start with a text label as one row of label data; both are stored as given,
 * with no checks.
 */
namespace AnnotationPro.Logic
{
    public class BLFRowObject
    {
        private int start;
        private string label;

        public BLFRowObject()
        {
        }


        public BLFRowObject(int start, string label)
        {
            this.start = start;
            this.label = label;
        }


        public int Start
        {
            get { return start; }
            set { start = value; }
        }

        public string Label
        {
            get { return label; }
            set { label = value; }
        }
    }
}
