using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.Core.Interface;

namespace Norraren.NHDomainMapper.TaskBox
{
    /// <summary>
    /// Mapping defaults of the project.
    /// </summary>
    public class ProjectTaskbox : TaskboxBase
    {
        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="ProjectTaskbox"/> for an element.
        /// </summary>
        /// <param name="project">Selected project.</param>
        /// <param name="element">Element whose values are edited.</param>
        public ProjectTaskbox(ProjectDefinition project, IProject element) : base("Project")
        {
            AddCombo("Cascade default", element.CascadeDefault, new string[] { "none", "all", "save-update", "delete", "delete-orphan", "all-delete-orphan" }, delegate(string value) { element.CascadeDefault = value; });
            AddCheck("Lazy default", element.LazyDefault, delegate(bool value) { element.LazyDefault = value; });
            AddCheck("Auto-import", element.AutoImport, delegate(bool value) { element.AutoImport = value; });
        }
        #endregion
    }
}
