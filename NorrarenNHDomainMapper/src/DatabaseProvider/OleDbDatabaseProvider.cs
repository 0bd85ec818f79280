using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;
using Norraren.NHDomainMapper.Core;

namespace Norraren.NHDomainMapper.DatabaseProvider
{
    /// <summary>
    /// Reads the tables of a database, with their column names, through OLE DB.
    /// </summary>
    public class OleDbDatabaseProvider
    {
        // Fields
        private string _connectionString;

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="OleDbDatabaseProvider"/> with an OLE DB connection string.
        /// </summary>
        /// <param name="connectionString">OLE DB connection string.</param>
        public OleDbDatabaseProvider(string connectionString)
        {
            this._connectionString = connectionString;
        }
        #endregion

        /// <summary>
        /// Read the connection string from a .udl file: a Unicode text file holding an [oledb] line,
        /// a comment line starting with ';' and the connection string.
        /// </summary>
        /// <param name="path">Path to the .udl file.</param>
        /// <returns>The first line that is neither [oledb], nor a comment, nor blank; empty if there is none.</returns>
        public static string GetConnectionStringFromUDL(string path)
        {
            foreach (string line in File.ReadAllLines(path, Encoding.Unicode))
            {
                string text = line.Trim();
                if (text.Length > 0 && !text.StartsWith(";") && string.Compare(text, "[oledb]", true) != 0)
                {
                    return text;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Read the user tables of the database (no system tables, no views) with their column names.
        /// </summary>
        /// <returns>One <see cref="TableDefinition"/> per table.</returns>
        public List<TableDefinition> GetTables()
        {
            List<TableDefinition> tables = new List<TableDefinition>();
            using (OleDbConnection connection = new OleDbConnection(this._connectionString))
            {
                connection.Open();
                DataTable schemaTables = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                foreach (DataRow tableRow in schemaTables.Rows)
                {
                    string tableName = (string)tableRow["TABLE_NAME"];
                    TableDefinition table = new TableDefinition(tableName);
                    DataTable schemaColumns = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tableName, null });
                    foreach (DataRow columnRow in schemaColumns.Rows)
                    {
                        table.Columns.Add((string)columnRow["COLUMN_NAME"]);
                    }
                    tables.Add(table);
                }
            }
            return tables;
        }
    }
}
