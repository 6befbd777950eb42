/*
 * Holds one session event record: each instance gets a new Guid and the local time at
 * construction, while the name, three parameter strings and description start empty and every
 * value stays freely settable.
 */
using System;

namespace AnnotationPro.Logic
{
    public class SessionEventObject
    {
        private Guid id = Guid.NewGuid();
        private DateTime date = DateTime.Now;
        private string name = string.Empty;
        private string param1 = string.Empty;
        private string param2 = string.Empty;
        private string param3 = string.Empty;
        private string description = string.Empty;

        public SessionEventObject() { }

        public Guid Id { get => id; set => id = value; }
        public DateTime Date { get => date; set => date = value; }
        public string Name { get => name; set => name = value; }
        public string Param1 { get => param1; set => param1 = value; }
        public string Param2 { get => param2; set => param2 = value; }
        public string Param3 { get => param3; set => param3 = value; }
        public string Description { get => description; set => description = value; }
    }
}
