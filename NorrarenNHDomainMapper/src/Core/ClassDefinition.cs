using System.Collections.Generic;
using Norraren.NHDomainMapper.Core.Element;

namespace Norraren.NHDomainMapper.Core
{
    /// <summary>
    /// Class of a namespace, with its members.
    /// </summary>
    public class ClassDefinition : DefinitionBase, IMappable
    {
        // Fields
        private bool _mapped;
        private ElementBase _element;
        private List<MemberDefinition> _properties = new List<MemberDefinition>();

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="ClassDefinition"/>. Use for XML serialization.
        /// </summary>
        private ClassDefinition() : base("") { /* Empty for XMLSerializer. */ }
        /// <summary>
        /// Initialize a new instance of <see cref="ClassDefinition"/> with its name and members.
        /// </summary>
        /// <param name="name">Class name.</param>
        /// <param name="properties">Members of the class.</param>
        public ClassDefinition(string name, List<MemberDefinition> properties) : base(name)
        {
            this._properties = properties;
        }
        #endregion

        /// <summary>
        /// Members of the class.
        /// </summary>
        public List<MemberDefinition> Properties
        {
            get { return _properties; }
            set { _properties = value; }
        }

        #region IMappable Members
        /// <summary>
        /// True while the class holds a mapping element.
        /// </summary>
        public bool Mapped
        {
            get { return _mapped; }
            set { _mapped = value; }
        }
        /// <summary>
        /// Mapping element of the class.
        /// </summary>
        public ElementBase Element
        {
            get { return _element; }
            set { _element = value; }
        }
        #endregion
    }
}
