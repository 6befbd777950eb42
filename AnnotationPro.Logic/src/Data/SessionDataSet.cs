/*
 * Models the session log as a DataSet with one table of events: Id, Date, Name, three string
 * parameters and Description. TypedTable builds the columns with defaults, so a missing value
 * reads as Guid.Empty, DateTime.MinValue or an empty string rather than DBNull.
 */
using System;
using System.Data;

namespace AnnotationPro.Data
{
    /// <summary>
    /// The session log file model (.antses).
    /// </summary>
    public class SessionDataSet : DataSet
    {
        public SessionDataSet() : base("SessionDataSet")
        {
            Namespace = "http://tempuri.org/SessionDataSet.xsd";
            // Adding the table to Tables makes it part of the data set's XML reads and writes.
            Tables.Add(SessionEvent);
        }

        public SessionEventDataTable SessionEvent { get; } = new SessionEventDataTable();

        public class SessionEventDataTable : TypedTable<SessionEventRow>
        {
            /// <summary>
            /// These are triples of name, type and default. AddSessionEventRow fills values by
            /// position, so their order here must match its arguments.
            /// </summary>
            public SessionEventDataTable() : base("SessionEvent", b => new SessionEventRow(b),
                "Id", typeof(Guid), Guid.Empty,
                "Date", typeof(DateTime), DateTime.MinValue,
                "Name", typeof(string), "",
                "Param1", typeof(string), "",
                "Param2", typeof(string), "",
                "Param3", typeof(string), "",
                "Description", typeof(string), "")
            {
            }

            public SessionEventRow AddSessionEventRow(Guid id, DateTime date, string name, string param1, string param2,
                string param3, string description)
                => AddRow(id, date, name, param1, param2, param3, description);
        }

        public class SessionEventRow : TypedRow
        {
            internal SessionEventRow(DataRowBuilder builder) : base(builder) { }
            public Guid Id => Get<Guid>("Id");
            public DateTime Date => Get<DateTime>("Date");
            public string Name => Get<string>("Name");
            public string Param1 => Get<string>("Param1");
            public string Param2 => Get<string>("Param2");
            public string Param3 => Get<string>("Param3");
            public string Description => Get<string>("Description");
        }
    }
}
