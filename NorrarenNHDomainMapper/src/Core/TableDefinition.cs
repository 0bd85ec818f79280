using System.Collections.Generic;

namespace Norraren.NHDomainMapper.Core
{
    /// <summary>
    /// Table of the database schema, with its column names.
    /// </summary>
    public class TableDefinition
    {
        // Fields
        private string _name;
        private List<string> _columns = new List<string>();

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="TableDefinition"/>. Use for XML serialization.
        /// </summary>
        private TableDefinition() { /* Empty for XMLSerializer. */ }
        /// <summary>
        /// Initialize a new instance of <see cref="TableDefinition"/> with a specific name.
        /// </summary>
        /// <param name="name">Table name.</param>
        public TableDefinition(string name)
        {
            this._name = name;
        }
        #endregion

        /// <summary>
        /// Table name.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Column names of the table.
        /// </summary>
        public List<string> Columns
        {
            get { return _columns; }
            set { _columns = value; }
        }
    }
}
