using Norraren.NHDomainMapper.Core.Interface;

namespace Norraren.NHDomainMapper.Core.Element
{
    /// <summary>
    /// Element mapped to a member whose value is a column.
    /// </summary>
    public abstract class ColumnElementBase : MemberElementBase, IColumn
    {
        // Fields
        private string _column;

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="ColumnElementBase"/> with a specific name.
        /// </summary>
        /// <param name="name">Member name.</param>
        protected ColumnElementBase(string name) : base(name) { /* Empty */ }
        #endregion

        #region IColumn Members
        /// <summary>
        /// Column the member is mapped to.
        /// </summary>
        public string Column
        {
            get { return _column; }
            set { _column = value; }
        }
        #endregion
    }
}
