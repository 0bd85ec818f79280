// Stand-in for the System.Data.OleDb members the program calls, because Mono has no OLE DB (its
// OleDbConnection throws NotImplementedException). It hands on to Mono.Data.Sqlite: the Data Source
// of the OLE DB connection string names an SQLite database file, and the schema tables carry the
// OLE DB column names with the real rows of that file.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Schema identifiers for <see cref="OleDbConnection.GetOleDbSchemaTable"/>.
    /// </summary>
    public static class OleDbSchemaGuid
    {
        /// <summary>
        /// Tables schema (DBSCHEMA_TABLES).
        /// </summary>
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
        /// <summary>
        /// Columns schema (DBSCHEMA_COLUMNS).
        /// </summary>
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
    }

    /// <summary>
    /// Connection to the SQLite file named by the Data Source of an OLE DB connection string.
    /// </summary>
    public sealed class OleDbConnection : IDisposable
    {
        // Fields
        private SqliteConnection _connection;

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="OleDbConnection"/>. The Data Source is used as given,
        /// relative to the current directory, and must be an existing file.
        /// </summary>
        /// <param name="connectionString">OLE DB connection string.</param>
        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder oledb = new DbConnectionStringBuilder();
            oledb.ConnectionString = connectionString;
            object dataSource;
            oledb.TryGetValue("Data Source", out dataSource);

            SqliteConnectionStringBuilder sqlite = new SqliteConnectionStringBuilder();
            sqlite.DataSource = Convert.ToString(dataSource);
            sqlite.FailIfMissing = true;
            this._connection = new SqliteConnection(sqlite.ConnectionString);
        }
        #endregion

        /// <summary>
        /// Open the database file.
        /// </summary>
        public void Open()
        {
            this._connection.Open();
        }

        /// <summary>
        /// Close the database file.
        /// </summary>
        public void Dispose()
        {
            this._connection.Dispose();
        }

        /// <summary>
        /// Schema rows under their OLE DB column names. Tables: TABLE_NAME, TABLE_TYPE ("TABLE",
        /// "SYSTEM TABLE" or "VIEW"). Columns: TABLE_NAME, COLUMN_NAME. Restrictions 2 and 3 (TABLE_NAME
        /// and TABLE_TYPE, or TABLE_NAME and COLUMN_NAME) apply when not null.
        /// </summary>
        /// <param name="schema"><see cref="OleDbSchemaGuid.Tables"/> or <see cref="OleDbSchemaGuid.Columns"/>.</param>
        /// <param name="restrictions">Restriction values; null ones do not restrict.</param>
        /// <returns>The schema rows.</returns>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable result = new DataTable();
            if (schema == OleDbSchemaGuid.Tables)
            {
                result.Columns.Add("TABLE_NAME", typeof(string));
                result.Columns.Add("TABLE_TYPE", typeof(string));
                // Mono.Data.Sqlite gives TABLE_TYPE "table", or "SYSTEM_TABLE" for sqlite's own tables.
                foreach (DataRow row in this._connection.GetSchema("Tables").Rows)
                {
                    string type = (string)row["TABLE_TYPE"] == "table" ? "TABLE" : "SYSTEM TABLE";
                    AddRow(result, restrictions, row["TABLE_NAME"], type);
                }
                foreach (DataRow row in this._connection.GetSchema("Views").Rows)
                {
                    AddRow(result, restrictions, row["TABLE_NAME"], "VIEW");
                }
            }
            else if (schema == OleDbSchemaGuid.Columns)
            {
                result.Columns.Add("TABLE_NAME", typeof(string));
                result.Columns.Add("COLUMN_NAME", typeof(string));
                foreach (DataRow row in this._connection.GetSchema("Columns").Rows)
                {
                    AddRow(result, restrictions, row["TABLE_NAME"], row["COLUMN_NAME"]);
                }
            }
            else
            {
                throw new NotSupportedException(string.Format("Schema {0} is not supported.", schema));
            }
            return result;
        }

        /// <summary>
        /// Add a row of two values unless a restriction excludes it: restriction 2 applies to the
        /// first value, restriction 3 to the second.
        /// </summary>
        /// <param name="table">Schema table.</param>
        /// <param name="restrictions">Restriction values; may be null.</param>
        /// <param name="first">TABLE_NAME value.</param>
        /// <param name="second">TABLE_TYPE or COLUMN_NAME value.</param>
        private static void AddRow(DataTable table, object[] restrictions, object first, object second)
        {
            object[] values = new object[] { first, second };
            for (int i = 0; i < values.Length; i++)
            {
                if (restrictions != null && restrictions.Length > i + 2 && restrictions[i + 2] != null
                    && !restrictions[i + 2].Equals(values[i]))
                {
                    return;
                }
            }
            table.Rows.Add(values);
        }
    }
}
