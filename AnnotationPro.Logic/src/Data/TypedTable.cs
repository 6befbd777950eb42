using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace AnnotationPro.Data
{
    /// <summary>
    /// Base of the typed tables: columns with defaults (so files written before a column existed
    /// still load), rows of type TRow, enumeration and row adding in column order.
    /// </summary>
    public class TypedTable<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
    {
        private readonly Func<DataRowBuilder, TRow> createRow;

        public TypedTable(string name, Func<DataRowBuilder, TRow> createRow, params object[] columns) : base(name)
        {
            this.createRow = createRow;
            // columns: name, type, default value; repeated
            for (int i = 0; i < columns.Length; i += 3)
            {
                DataColumn column = Columns.Add((string)columns[i], (Type)columns[i + 1]);
                column.DefaultValue = columns[i + 2];
            }
        }

        public int Count => Rows.Count;

        protected TRow AddRow(params object[] values)
        {
            TRow row = (TRow)NewRow();
            row.ItemArray = values;
            Rows.Add(row);
            return row;
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => createRow(builder);

        protected override Type GetRowType() => typeof(TRow);

        public IEnumerator<TRow> GetEnumerator()
        {
            foreach (DataRow row in Rows)
                yield return (TRow)row;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// Base of the typed rows: reads a column, giving the column's default for a missing value.
    /// </summary>
    public class TypedRow : DataRow
    {
        protected internal TypedRow(DataRowBuilder builder) : base(builder)
        {
        }

        protected T Get<T>(string column)
        {
            object value = this[column];
            return value is DBNull ? (T)Table.Columns[column].DefaultValue : (T)value;
        }
    }
}
