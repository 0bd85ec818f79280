using System.Collections.Generic;

namespace Norraren.NHDomainMapper.Core
{
    /// <summary>
    /// Database schema of a project: the connection string it was read with, and its tables.
    /// </summary>
    public class DatabaseDefinition
    {
        // Fields
        private string _connectionString;
        private List<TableDefinition> _tables = new List<TableDefinition>();

        /// <summary>
        /// OLE DB connection string the schema was read with.
        /// </summary>
        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }
        /// <summary>
        /// Tables of the database.
        /// </summary>
        public List<TableDefinition> Tables
        {
            get { return _tables; }
            set { _tables = value; }
        }
    }
}
