using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.Core.Element;

namespace Norraren.NHDomainMapper.TaskBox
{
    /// <summary>
    /// Table of a class, offered from the project's database schema.
    /// </summary>
    public class ClassTaskbox : TaskboxBase
    {
        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="ClassTaskbox"/> for an element.
        /// </summary>
        /// <param name="project">Selected project.</param>
        /// <param name="element">Element whose values are edited.</param>
        public ClassTaskbox(ProjectDefinition project, ClassElement element) : base("Class")
        {
            AddCombo("Table", element.Table, TableNames(project), delegate(string value) { element.Table = value; });
        }
        #endregion
    }
}
