using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Norraren.NHDomainMapper.Core.Element;
using Norraren.NHDomainMapper.Core.Interface;

namespace Norraren.NHDomainMapper.Core
{
    /// <summary>
    /// Field or property of a class, or of a member's type (component and composite id).
    /// </summary>
    public class MemberDefinition : DefinitionBase, IMappable
    {
        /// <summary>
        /// Fields and properties a type declares, of any visibility.
        /// </summary>
        private const BindingFlags DECLARED_MEMBERS = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // Fields
        private bool _mapped;
        private ElementBase _element;
        private Type _type;
        private MemberTypes _memberType;
        private List<MemberDefinition> _properties = new List<MemberDefinition>();

        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="MemberDefinition"/>. Use for XML serialization.
        /// </summary>
        private MemberDefinition() : base("") { /* Empty for XMLSerializer. */ }
        /// <summary>
        /// Initialize a new instance of <see cref="MemberDefinition"/> from a field or property.
        /// </summary>
        /// <param name="member">Field or property.</param>
        public MemberDefinition(MemberInfo member) : base(member.Name)
        {
            this._memberType = member.MemberType;
            this._type = TypeOf(member);
        }
        #endregion

        /// <summary>
        /// Type of the field or property.
        /// </summary>
        [XmlIgnore()]
        public Type Type
        {
            get { return _type; }
        }
        /// <summary>
        /// Field or property.
        /// </summary>
        public MemberTypes MemberType
        {
            get { return _memberType; }
            set { _memberType = value; }
        }
        /// <summary>
        /// Sub-members, filled by <see cref="AddSubMembers"/>.
        /// </summary>
        public List<MemberDefinition> Properties
        {
            get { return _properties; }
            set { _properties = value; }
        }

        #region IMappable Members
        /// <summary>
        /// True while the member holds a mapping element.
        /// </summary>
        public bool Mapped
        {
            get { return _mapped; }
            set { _mapped = value; }
        }
        /// <summary>
        /// Mapping element of the member. An <see cref="IMemberAssociable"/> element is handed this member.
        /// </summary>
        public ElementBase Element
        {
            get { return _element; }
            set
            {
                _element = value;
                if (value is IMemberAssociable)
                    ((IMemberAssociable)value).AssociatedMember = this;
            }
        }
        #endregion

        /// <summary>
        /// Fill <see cref="Properties"/> with the fields and properties of the member's type.
        /// </summary>
        public void AddSubMembers()
        {
            this._properties = GetMembers(this._type);
        }

        /// <summary>
        /// Fields and properties a type declares, of any visibility, leaving out compiler-generated ones.
        /// </summary>
        /// <param name="type">Declaring type.</param>
        public static List<MemberDefinition> GetMembers(Type type)
        {
            List<MemberDefinition> members = new List<MemberDefinition>();
            List<MemberInfo> infos = new List<MemberInfo>(type.GetFields(DECLARED_MEMBERS));
            infos.AddRange(type.GetProperties(DECLARED_MEMBERS));
            foreach (MemberInfo info in infos)
            {
                if (!info.IsDefined(typeof(CompilerGeneratedAttribute), false))
                    members.Add(new MemberDefinition(info));
            }
            return members;
        }

        /// <summary>
        /// Set again the types that XML serialization leaves out, of members and their sub-members.
        /// </summary>
        /// <param name="members">Members read back.</param>
        /// <param name="declaringType">Type that declares them.</param>
        internal static void Join(List<MemberDefinition> members, Type declaringType)
        {
            foreach (MemberDefinition member in members)
            {
                member._type = TypeOf(declaringType.GetMember(member.Name, DECLARED_MEMBERS)[0]);
                Join(member.Properties, member._type);
            }
        }

        private static Type TypeOf(MemberInfo member)
        {
            if (member is FieldInfo)
                return ((FieldInfo)member).FieldType;
            return ((PropertyInfo)member).PropertyType;
        }
    }
}
