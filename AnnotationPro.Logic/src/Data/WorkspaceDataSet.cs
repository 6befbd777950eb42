/*
 * Models a workspace as a DataSet with two tables: named groups, and items that carry a group id,
 * a name, three counters and an accepted flag. Both tables come from TypedTable, so columns get
 * defaults and a missing value reads as that default. No relation or constraint links the tables,
 * so an item's IdGroup is not checked against the group rows.
 */
using System;
using System.Data;

namespace AnnotationPro.Data
{
    /// <summary>
    /// The workspace file model (.antw).
    /// </summary>
    public class WorkspaceDataSet : DataSet
    {
        public WorkspaceDataSet() : base("WorkspaceDataSet")
        {
            Namespace = "http://tempuri.org/WorkspaceDataSet.xsd";
            Tables.Add(WorkspaceGroup);
            Tables.Add(WorkspaceItem);
        }

        public WorkspaceGroupDataTable WorkspaceGroup { get; } = new WorkspaceGroupDataTable();
        public WorkspaceItemDataTable WorkspaceItem { get; } = new WorkspaceItemDataTable();

        public class WorkspaceGroupDataTable : TypedTable<WorkspaceGroupRow>
        {
            /// <summary>
            /// The columns follow the order in which AddWorkspaceGroupRow passes its values: Id
            /// first, then Name.
            /// </summary>
            public WorkspaceGroupDataTable() : base("WorkspaceGroup", b => new WorkspaceGroupRow(b),
                "Id", typeof(Guid), Guid.Empty,
                "Name", typeof(string), "")
            {
            }

            public WorkspaceGroupRow AddWorkspaceGroupRow(Guid id, string name) => AddRow(id, name);
        }

        public class WorkspaceGroupRow : TypedRow
        {
            internal WorkspaceGroupRow(DataRowBuilder builder) : base(builder) { }
            public Guid Id => Get<Guid>("Id");
            public string Name => Get<string>("Name");
        }

        public class WorkspaceItemDataTable : TypedTable<WorkspaceItemRow>
        {
            /// <summary>
            /// Counters default to 0 and Accepted to false, so an item read from a file lacking
            /// those columns has zero counts and is not accepted.
            /// </summary>
            public WorkspaceItemDataTable() : base("WorkspaceItem", b => new WorkspaceItemRow(b),
                "Id", typeof(Guid), Guid.Empty,
                "IdGroup", typeof(Guid), Guid.Empty,
                "Name", typeof(string), "",
                "OpenCount", typeof(int), 0,
                "EditCount", typeof(int), 0,
                "ListenCount", typeof(int), 0,
                "Accepted", typeof(bool), false)
            {
            }

            /// <summary>
            /// Values land by position in the seven columns declared above, so the argument order
            /// must stay in step with that list.
            /// </summary>
            public WorkspaceItemRow AddWorkspaceItemRow(Guid id, Guid idGroup, string name, int openCount, int editCount,
                int listenCount, bool accepted)
                => AddRow(id, idGroup, name, openCount, editCount, listenCount, accepted);
        }

        public class WorkspaceItemRow : TypedRow
        {
            internal WorkspaceItemRow(DataRowBuilder builder) : base(builder) { }
            public Guid Id => Get<Guid>("Id");
            public Guid IdGroup => Get<Guid>("IdGroup");
            public string Name => Get<string>("Name");
            public int OpenCount => Get<int>("OpenCount");
            public int EditCount => Get<int>("EditCount");
            public int ListenCount => Get<int>("ListenCount");
            public bool Accepted => Get<bool>("Accepted");
        }
    }
}
