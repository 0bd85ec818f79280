using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;
using Norraren.NHDomainMapper.Core.Element;

namespace Norraren.NHDomainMapper.Core
{
    /// <summary>
    /// Project: the loaded assemblies, the database schema and the project's mapping defaults.
    /// </summary>
    public class ProjectDefinition : DefinitionBase, IMappable
    {
        // Fields
        private bool _isNew = true;
        private string _filename;
        private bool _mapped;
        private ElementBase _element;
        private DatabaseDefinition _database = new DatabaseDefinition();
        private List<AssemblyDefinition> _assemblies = new List<AssemblyDefinition>();

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="ProjectDefinition"/>. Use for XML serialization.
        /// </summary>
        private ProjectDefinition() : base("") { /* Empty for XMLSerializer. */ }
        /// <summary>
        /// Initialize a new instance of <see cref="ProjectDefinition"/> with a specific name and its
        /// <see cref="ProjectElement"/>.
        /// </summary>
        /// <param name="name">Project name.</param>
        public ProjectDefinition(string name) : base(name)
        {
            this._mapped = true;
            this._element = new ProjectElement(name);
        }
        #endregion

        /// <summary>
        /// True until the project is first saved.
        /// </summary>
        [XmlIgnore()]
        public bool IsNew
        {
            get { return _isNew; }
            set { _isNew = value; }
        }
        /// <summary>
        /// File the project was last saved to or loaded from.
        /// </summary>
        [XmlIgnore()]
        public string Filename
        {
            get { return _filename; }
            set { _filename = value; }
        }
        /// <summary>
        /// Database schema loaded for the project.
        /// </summary>
        public DatabaseDefinition Database
        {
            get { return _database; }
            set { _database = value; }
        }
        /// <summary>
        /// Assemblies of the project.
        /// </summary>
        public List<AssemblyDefinition> Assemblies
        {
            get { return _assemblies; }
            set { _assemblies = value; }
        }

        #region IMappable Members
        /// <summary>
        /// True while the project holds its <see cref="ProjectElement"/>.
        /// </summary>
        public bool Mapped
        {
            get { return _mapped; }
            set { _mapped = value; }
        }
        /// <summary>
        /// The project's <see cref="ProjectElement"/>.
        /// </summary>
        public ElementBase Element
        {
            get { return _element; }
            set { _element = value; }
        }
        #endregion

        /// <summary>
        /// Add an assembly and its classes to the project.
        /// </summary>
        /// <param name="assembly">Loaded assembly.</param>
        /// <param name="filename">File the assembly was loaded from.</param>
        public void AddAssembly(Assembly assembly, string filename)
        {
            this._assemblies.Add(new AssemblyDefinition(assembly, filename));
        }

        /// <summary>
        /// Remove an assembly from the project.
        /// </summary>
        /// <param name="name">Assembly name.</param>
        public void RemoveAssembly(string name)
        {
            this._assemblies.RemoveAll(delegate(AssemblyDefinition assembly) { return assembly.Name == name; });
        }
    }
}
