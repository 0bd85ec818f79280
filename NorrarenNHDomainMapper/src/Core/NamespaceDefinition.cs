using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Core
{
    /// <summary>
    /// Namespace of an assembly, with its classes.
    /// </summary>
    public class NamespaceDefinition : DefinitionBase
    {
        // Fields
        private AssemblyDefinition _parentAssemblyDefinition;
        private List<ClassDefinition> _classes = new List<ClassDefinition>();

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="NamespaceDefinition"/>. Use for XML serialization.
        /// </summary>
        private NamespaceDefinition() : base("") { /* Empty for XMLSerializer. */ }
        /// <summary>
        /// Initialize a new instance of <see cref="NamespaceDefinition"/> with a specific name.
        /// </summary>
        /// <param name="name">Namespace name.</param>
        public NamespaceDefinition(string name) : base(name) { /* Empty */ }
        #endregion

        /// <summary>
        /// Assembly the namespace belongs to.
        /// </summary>
        [XmlIgnore()]
        public AssemblyDefinition ParentAssemblyDefinition
        {
            get { return _parentAssemblyDefinition; }
            set { _parentAssemblyDefinition = value; }
        }
        /// <summary>
        /// Classes of the namespace.
        /// </summary>
        public List<ClassDefinition> Classes
        {
            get { return _classes; }
            set { _classes = value; }
        }

        /// <summary>
        /// Full name of a class of the namespace.
        /// </summary>
        /// <param name="className">Class name.</param>
        public string ClassFullName(string className)
        {
            return this.Name == string.Empty ? className : this.Name + "." + className;
        }
    }
}
