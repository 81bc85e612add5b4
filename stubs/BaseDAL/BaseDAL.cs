// Stand-in for the ERP application server's data-access base class (BaseDAL): runs stored procedures on MariaDB through MySqlConnector; not the real product.
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using MySqlConnector;

namespace Selneza.Asp.BL.Base
{
    public class BaseDAL : IDisposable
    {
        /// <summary>Environment SELNEZA_DB, else the SELNEZA_DB application setting, else the local default.</summary>
        public static string ConnectionString { get; set; } =
            NonEmpty(Environment.GetEnvironmentVariable("SELNEZA_DB"))
            ?? NonEmpty(ConfigurationManager.AppSettings["SELNEZA_DB"])
            ?? "Server=localhost;Database=selneza;User ID=selneza;Password=selneza;Character Set=utf8mb4";

        private MySqlConnection _tranConnection;
        private MySqlTransaction _transaction;

        private static string NonEmpty(string s)
        {
            return string.IsNullOrEmpty(s) ? null : s;
        }

        /// <summary>Calls the procedure and returns its first result set (an empty table when it returns none).</summary>
        public DataTable GetData(string proc, object[] values)
        {
            return Run(proc, values, cmd =>
            {
                DataTable table = new DataTable();
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = reader.GetName(i);
                        for (int k = 1; table.Columns.Contains(name); k++)
                            name = reader.GetName(i) + k;
                        table.Columns.Add(name, reader.GetFieldType(i));
                    }
                    object[] row = new object[reader.FieldCount];
                    while (reader.Read())
                    {
                        reader.GetValues(row);
                        table.Rows.Add(row);
                    }
                }
                table.AcceptChanges();
                return table;
            });
        }

        public void SetData(string proc, object[] values)
        {
            Run(proc, values, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>Executes the procedure and hands back its parameters, with their values after the call, as SqlParameters.</summary>
        public void SetData(string proc, object[] values, bool unused, ref IDataParameterCollection param)
        {
            IDataParameterCollection result = new SqlCommand().Parameters;
            Run(proc, values, cmd =>
            {
                cmd.ExecuteNonQuery();
                foreach (MySqlParameter p in cmd.Parameters)
                    result.Add(new SqlParameter(p.ParameterName, p.Value) { Direction = p.Direction });
                return 0;
            });
            param = result;
        }

        public void BeginTransaction()
        {
            _tranConnection = Open();
            _transaction = _tranConnection.BeginTransaction();
        }

        public void Commit()
        {
            if (_transaction != null)
                _transaction.Commit();
            EndTransaction();
        }

        public void RollBack()
        {
            if (_transaction != null)
                _transaction.Rollback();
            EndTransaction();
        }

        public void Dispose()
        {
            EndTransaction();
        }

        private void EndTransaction()
        {
            if (_transaction != null)
                _transaction.Dispose();
            if (_tranConnection != null)
                _tranConnection.Dispose();
            _transaction = null;
            _tranConnection = null;
        }

        private static MySqlConnection Open()
        {
            MySqlConnection connection = new MySqlConnection(ConnectionString);
            connection.Open();
            return connection;
        }

        // Calls proc on the transaction's connection, or on a connection of its own, with the values
        // bound in order to the procedure's parameters (null → DBNull).
        private T Run<T>(string proc, object[] values, Func<MySqlCommand, T> body)
        {
            MySqlConnection connection = _tranConnection ?? Open();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(proc, connection, _transaction))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    MySqlCommandBuilder.DeriveParameters(cmd);
                    for (int i = 0; i < cmd.Parameters.Count; i++)
                        cmd.Parameters[i].Value = values != null && i < values.Length && values[i] != null ? values[i] : DBNull.Value;
                    return body(cmd);
                }
            }
            finally
            {
                if (connection != _tranConnection)
                    connection.Dispose();
            }
        }
    }
}
