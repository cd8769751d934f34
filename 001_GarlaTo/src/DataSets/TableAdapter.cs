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
