namespace Norraren.NHDomainMapper.Core
{
    /// <summary>
    /// Name, check and expanded state shared by the definitions shown in the tree.
    /// </summary>
    public abstract class DefinitionBase : IExpandable, IFlaggable
    {
        // Fields
        private string _name;
        /// <summary>
        /// Definitions start checked, so "Show only checked" shows them until they are unchecked.
        /// </summary>
        private bool _check = true;
        private bool _expanded;

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="DefinitionBase"/> with a specific name.
        /// </summary>
        /// <param name="name">Definition name.</param>
        protected DefinitionBase(string name)
        {
            this._name = name;
        }
        #endregion

        /// <summary>
        /// Definition name.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        #region IFlaggable Members
        /// <summary>
        /// Check state of the definition's node.
        /// </summary>
        public bool Check
        {
            get { return _check; }
            set { _check = value; }
        }
        #endregion

        #region IExpandable Members
        /// <summary>
        /// Expanded state of the definition's node.
        /// </summary>
        public bool Expanded
        {
            get { return _expanded; }
            set { _expanded = value; }
        }
        #endregion
    }
}
