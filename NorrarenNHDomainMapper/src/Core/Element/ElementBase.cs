using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using SteepValley.Windows.Forms;

namespace Norraren.NHDomainMapper.Core.Element
{
    /// <summary>
    /// Mapping element attached to a project, class or member. The subclasses are listed for
    /// XmlSerializer, which stores a project's elements by their kind.
    /// </summary>
    [XmlInclude(typeof(ProjectElement)), XmlInclude(typeof(ClassElement)), XmlInclude(typeof(IdElement))]
    [XmlInclude(typeof(PropertyElement)), XmlInclude(typeof(VersionElement)), XmlInclude(typeof(TimestampElement))]
    [XmlInclude(typeof(ManyToOneElement)), XmlInclude(typeof(OneToOneElement)), XmlInclude(typeof(ComponentElement))]
    [XmlInclude(typeof(CompositeIdElement)), XmlInclude(typeof(CompositeIdPropertyElement)), XmlInclude(typeof(OneToManyCollectionElement))]
    public abstract class ElementBase : INotifyPropertyChanged
    {
        // Fields
        private string _name;

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="ElementBase"/> with a specific name.
        /// </summary>
        /// <param name="name">Element name.</param>
        protected ElementBase(string name)
        {
            this._name = name;
        }
        #endregion

        /// <summary>
        /// Element name: the name of the project, class or member it maps.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Show this element attributes setup tasks.
        /// </summary>
        /// <param name="panel">Panel to show the element's setup tasks.</param>
        /// <param name="caption"><see cref="XPCaption"/> to show selected element name.</param>
        /// <param name="project">Selected project.</param>
        public abstract void ShowElement(SplitterPanel panel, XPCaption caption, ProjectDefinition project);

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Raised when a property of the element changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raise <see cref="PropertyChanged"/> for a property.
        /// </summary>
        /// <param name="propertyName">Name of the changed property.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
