using System.Windows.Forms;
using SteepValley.Windows.Forms;
using Norraren.NHDomainMapper.TaskBox;
using Norraren.NHDomainMapper.Core.Interface;

namespace Norraren.NHDomainMapper.Core.Element
{
    /// <summary>
    /// Project.
    /// </summary>
    public class ProjectElement : ElementBase, IProject
    {
        // Fields
        private string _cascadeDefault;
        private bool _lazyDefault;
        private bool _autoImport;
        #region Constructor
        /// <summary>
        /// XmlSerializer needs a parameterless constructor, and a private one is enough for it; the
        /// name is then restored from the serialized data.
        /// </summary>
        private ProjectElement() : base("") { /* Empty for XMLSerializer. */ }
        /// <summary>
        /// Initialize a new instance of <see cref="ProjectElement"/> with a specific name.
        /// </summary>
        /// <param name="name">Project name.</param>
        public ProjectElement(string name) : base(name) { /* Empty */ }
        #endregion

        /// <summary>
        /// Show the <see cref="ProjectElement"/> attributes setup tasks.
        /// </summary>
        /// <param name="panel">Panel to show <see cref="ProjectElement"/> setup tasks.</param>
        /// <param name="caption"><see cref="XPCaption"/> to show selected element name.</param>
        /// <param name="project">Selected project.</param>
        public override void ShowElement(SplitterPanel panel, XPCaption caption, ProjectDefinition project)
        {
            // Caption reads as "Project (name)", for example "Project (Shop)".
            caption.Text = string.Format("{0} ({1})", "Project", this.Name);
            // Clearing first means task boxes from the previously selected element never stay
            // beside the new one.
            panel.Controls.Clear();

            // The task box gets both the project and this element, so edits made in it write
            // straight back into these defaults.
            ProjectTaskbox projectTaskbox = new ProjectTaskbox(project, this);
            
            panel.Controls.Add(projectTaskbox);
        }

        /// <summary>
        /// Default cascading of sub-elements.
        /// </summary>
        public string CascadeDefault
        {
            get { return _cascadeDefault; }
            set { _cascadeDefault = value; }
        }
        /// <summary>
        /// Default lazy initialization of sub-elements.
        /// </summary>
        public bool LazyDefault
        {
            get { return _lazyDefault; }
            set { _lazyDefault = value; }
        }
        /// <summary>
        /// Auto-import mapping option.
        /// </summary>
        public bool AutoImport
        {
            get { return _autoImport; }
            set { _autoImport = value; }
        }
    }
}
