using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Norraren.NHDomainMapper.Core
{
    /// <summary>
    /// Assembly of the project, with its namespaces.
    /// </summary>
    public class AssemblyDefinition : DefinitionBase
    {
        // Fields
        private string _filename;
        private List<NamespaceDefinition> _namespaces = new List<NamespaceDefinition>();

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="AssemblyDefinition"/>. Use for XML serialization.
        /// </summary>
        private AssemblyDefinition() : base("") { /* Empty for XMLSerializer. */ }
        /// <summary>
        /// Initialize a new instance of <see cref="AssemblyDefinition"/> with the classes of an assembly,
        /// grouped by namespace.
        /// </summary>
        /// <param name="assembly">Loaded assembly.</param>
        /// <param name="filename">File the assembly was loaded from.</param>
        public AssemblyDefinition(Assembly assembly, string filename) : base(assembly.GetName().Name)
        {
            this._filename = filename;
            foreach (Type type in assembly.GetTypes())
            {
                if (!type.IsClass || type.IsNested || type.IsDefined(typeof(CompilerGeneratedAttribute), false))
                    continue;

                string namespaceName = type.Namespace ?? string.Empty;
                NamespaceDefinition namespaceDef = this._namespaces.Find(delegate(NamespaceDefinition item) { return item.Name == namespaceName; });
                if (namespaceDef == null)
                {
                    namespaceDef = new NamespaceDefinition(namespaceName);
                    namespaceDef.ParentAssemblyDefinition = this;
                    this._namespaces.Add(namespaceDef);
                }
                namespaceDef.Classes.Add(new ClassDefinition(type.Name, MemberDefinition.GetMembers(type)));
            }
        }
        #endregion

        /// <summary>
        /// File the assembly was loaded from.
        /// </summary>
        public string Filename
        {
            get { return _filename; }
            set { _filename = value; }
        }
        /// <summary>
        /// Namespaces of the assembly.
        /// </summary>
        public List<NamespaceDefinition> Namespaces
        {
            get { return _namespaces; }
            set { _namespaces = value; }
        }

        /// <summary>
        /// Remove a namespace from the assembly.
        /// </summary>
        /// <param name="name">Namespace name.</param>
        public void RemoveNamespace(string name)
        {
            this._namespaces.RemoveAll(delegate(NamespaceDefinition item) { return item.Name == name; });
        }

        /// <summary>
        /// Load the assembly again from its file and join what XML serialization leaves out: the
        /// namespaces' parent and the members' types.
        /// </summary>
        internal void Join()
        {
            Assembly assembly = Assembly.LoadFile(this._filename);
            foreach (NamespaceDefinition namespaceDef in this._namespaces)
            {
                namespaceDef.ParentAssemblyDefinition = this;
                foreach (ClassDefinition classDef in namespaceDef.Classes)
                {
                    MemberDefinition.Join(classDef.Properties, assembly.GetType(namespaceDef.ClassFullName(classDef.Name), true));
                }
            }
        }
    }
}
