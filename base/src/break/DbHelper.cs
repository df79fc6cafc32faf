/*
 * Runs SELECT, UPDATE and scalar queries through one static OLE DB connection, built from the
 * "Database" connection string in the application configuration. Each Execute method creates a
 * command from a format template and hands it to PrepareCommand, which opens the connection if
 * needed, fills the field list and table name into the template with string.Format and attaches
 * any parameters. The connection is kept in a static field and reused by every call.
 */
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace @break
{
    internal static class DbHelper
    {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PrepareCommand(System.Data.OleDb.OleDbCommand command, System.Data.OleDb.OleDbParameter[] commandParameters, string selFlds, string tblName)
        {
            // Must run first: it guarantees the static connection exists and is open before the
            // command is bound to it.
            DbHelper.Open();
            command.Connection = DbHelper.connection;
            // For example ExecuteUpdate("Price = ?", "Quotes") turns "UPDATE {1} SET {0}" into
            // "UPDATE Quotes SET Price = ?", because the table name is argument {1}.
            command.CommandText = string.Format(command.CommandText, selFlds, tblName);
            // A null array is skipped; calling with no parameters gives an empty params array,
            // which AddRange accepts.
            if (commandParameters != null)
                command.Parameters.AddRange(commandParameters);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Open()
        {
            // Created only on the first call; later calls reuse this same instance.
            if (DbHelper.connection == null)
                DbHelper.connection = new OleDbConnection(ConfigurationManager.ConnectionStrings["Database"].ConnectionString);
            // Opens only when the connection is not already open.
            if (DbHelper.connection.State != ConnectionState.Open)
                DbHelper.connection.Open();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Data.OleDb.OleDbDataReader ExecuteReader(string selFlds, string tblName, params System.Data.OleDb.OleDbParameter[] parms)
        {
            OleDbCommand command = new OleDbCommand("SELECT {0} FROM {1}");
            DbHelper.PrepareCommand(command, parms, selFlds, tblName);
            // The returned reader still reads through the shared connection, so the caller must
            // dispose it.
            return command.ExecuteReader();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ExecuteUpdate(string selFlds, string tblName, params System.Data.OleDb.OleDbParameter[] parms)
        {
            using (OleDbCommand command = new OleDbCommand("UPDATE {1} SET {0}"))
            {
                DbHelper.PrepareCommand(command, parms, selFlds, tblName);
                // Returns the number of rows the UPDATE affected.
                return command.ExecuteNonQuery();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object ExecuteScalar(string selFlds, string tblName, params System.Data.OleDb.OleDbParameter[] parms)
        {
            using (OleDbCommand command = new OleDbCommand("SELECT {0} FROM {1}"))
            {
                DbHelper.PrepareCommand(command, parms, selFlds, tblName);
                // Returns the first column of the first row, or null when the query returns no
                // rows.
                return command.ExecuteScalar();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DbHelper()
        {
            DbHelper.connection = null;
        }


        // Fields
        private static System.Data.OleDb.OleDbConnection connection;
    }
}
