/*
 * Gives a DataTable a typed row view: Count, the indexer and foreach hand its rows out as TRow.
 * GetRowType reports TRow, while each concrete table still overrides NewRowFromBuilder so that the
 * rows it makes really are TRow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace GarlaTo.DataSets
{
    /// <summary>
    /// Shared plumbing of the typed tables: a DataTable whose rows are TRow.
    /// </summary>
    public abstract class TypedTable<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
    {
        protected TypedTable(string tableName) : base(tableName)
        {
        }

        public int Count
        {
            get { return Rows.Count; }
        }

        public TRow this[int index]
        {
            get { return (TRow)Rows[index]; }
        }

        protected DataColumn AddColumn(string columnName, Type type)
        {
            return Columns.Add(columnName, type);
        }

        /// <summary>
        /// DataTable uses this type when it builds row arrays. It does not create the rows itself;
        /// that is the job of NewRowFromBuilder in each derived table.
        /// </summary>
        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        public IEnumerator<TRow> GetEnumerator()
        {
            // The cast throws InvalidCastException for a row that is not a TRow, so the table's
            // NewRowFromBuilder must make only TRow rows.
            foreach (DataRow row in Rows)
                yield return (TRow)row;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
