using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace GarlaTo.DataSets
{
    /// <summary>
    /// Shared plumbing of the TableAdapters: the connection from the settings and parameterized
    /// commands on it.
    /// </summary>
    public abstract class TableAdapter : Component
    {
        private SqlConnection connection;
        private bool clearBeforeFill = true;

        public bool ClearBeforeFill
        {
            get { return clearBeforeFill; }
            set { clearBeforeFill = value; }
        }

        /// <summary>
        /// Made at first use, so that it carries the login given at start.
        /// </summary>
        internal SqlConnection Connection
        {
            get
            {
                if (connection == null)
                    connection = new SqlConnection(Properties.Settings.Default.ValmeTorConnectionString);
                return connection;
            }
            set { connection = value; }
        }

        protected SqlCommand Command(string text, CommandType type, params SqlParameter[] parameters)
        {
            SqlCommand command = new SqlCommand(text, Connection);
            command.CommandType = type;
            command.Parameters.AddRange(parameters);
            return command;
        }

        protected static SqlParameter Parameter(string name, SqlDbType type, object value)
        {
            SqlParameter parameter = new SqlParameter(name, type);
            parameter.Value = value ?? DBNull.Value;
            return parameter;
        }

        protected int Fill(DataTable table, SqlCommand command)
        {
            if (clearBeforeFill)
                table.Clear();
            return new SqlDataAdapter(command).Fill(table);
        }

        protected int Execute(SqlCommand command)
        {
            return (int)Run(command, false);
        }

        protected object Scalar(SqlCommand command)
        {
            return Run(command, true);
        }

        /// <summary>
        /// Writes the added, changed and deleted rows, each through the command its maker gives
        /// (null: such rows are not written); output parameters named as columns (@Id, @MD, …)
        /// come back into the row, a command that touches no row is a concurrency fault, and each
        /// written row is accepted.
        /// </summary>
        protected int Update(DataRow[] rows, Func<DataRow, SqlCommand> insert, Func<DataRow, SqlCommand> update, Func<DataRow, SqlCommand> delete)
        {
            int count = 0;
            foreach (DataRow row in rows)
            {
                Func<DataRow, SqlCommand> maker = row.RowState == DataRowState.Added ? insert
                    : row.RowState == DataRowState.Modified ? update
                    : row.RowState == DataRowState.Deleted ? delete : null;
                if (maker == null)
                    continue;
                SqlCommand command = maker(row);
                if (Execute(command) == 0)
                    throw new DBConcurrencyException("Строка изменена или удалена другим пользователем", null, new[] { row });
                if (row.RowState != DataRowState.Deleted)
                    foreach (SqlParameter parameter in command.Parameters)
                        if (parameter.Direction != ParameterDirection.Input && row.Table.Columns.Contains(parameter.ParameterName.Substring(1)))
                            row[parameter.ParameterName.Substring(1)] = parameter.Value;
                row.AcceptChanges();
                count++;
            }
            return count;
        }

        private object Run(SqlCommand command, bool scalar)
        {
            bool close = command.Connection.State == ConnectionState.Closed;
            if (close)
                command.Connection.Open();
            try
            {
                return scalar ? command.ExecuteScalar() : command.ExecuteNonQuery();
            }
            finally
            {
                if (close)
                    command.Connection.Close();
            }
        }
    }
}
