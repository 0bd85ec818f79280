using System;
using System.Windows.Forms;
using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.Core.Interface;

namespace Norraren.NHDomainMapper.TaskBox
{
    /// <summary>
    /// Kind and handling of a collection.
    /// </summary>
    public class CollectionTypeTaskbox : TaskboxBase
    {
        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="CollectionTypeTaskbox"/> for an element.
        /// </summary>
        /// <param name="project">Selected project.</param>
        /// <param name="element">Element whose values are edited.</param>
        public CollectionTypeTaskbox(ProjectDefinition project, ICollectionType element) : base("Collection Type")
        {
            ComboBox typeBox = AddCombo("Type", null, Enum.GetNames(typeof(CollectionType)), delegate(string value) { element.Type = (CollectionType)Enum.Parse(typeof(CollectionType), value); });
            typeBox.DropDownStyle = ComboBoxStyle.DropDownList;
            typeBox.SelectedItem = element.Type.ToString();
            AddText("Persister", element.Persister, delegate(string value) { element.Persister = value; });
            AddCheck("Inverse", element.Inverse, delegate(bool value) { element.Inverse = value; });
            AddCheck("Generic", element.Generic, delegate(bool value) { element.Generic = value; });
            AddText("Classname", element.Classname, delegate(string value) { element.Classname = value; });
        }
        #endregion
    }
}
