using System;
using System.Reflection;
using System.Xml.Serialization;
using Norraren.NHDomainMapper.Core.Interface;

namespace Norraren.NHDomainMapper.Core.Element
{
    /// <summary>
    /// Element mapped to a member, which the member hands itself to.
    /// </summary>
    public abstract class MemberElementBase : ElementBase, IMemberAssociable
    {
        #region Constructor
        /// <summary>
        /// Initialize a new instance of <see cref="MemberElementBase"/> with a specific name.
        /// </summary>
        /// <param name="name">Member name.</param>
        protected MemberElementBase(string name) : base(name) { /* Empty */ }
        #endregion

        #region IMemberAssociable Members
        /// <summary>
        /// MemberDefinition that this element is mapped to.
        /// </summary>
        [XmlIgnore()]
        public MemberDefinition AssociatedMember { get; set; }
        /// <summary>
        /// Type of member which this element is mapped to.
        /// </summary>
        [XmlIgnore()]
        public Type AssociatedType
        {
            get 
            {
                // With no member linked, null is returned instead of throwing.
                if (AssociatedMember == null)
                    return null;
                return AssociatedMember.Type;
            }
        }
        /// <summary>
        /// MemberType which this element is mapped to.
        /// </summary>
        [XmlIgnore()]
        public MemberTypes AssociatedMemberType
        {
            get 
            {
                // MemberTypes.All is returned as the "no member linked" value, because the enum
                // has no separate empty member.
                if (AssociatedMember == null)
                    return MemberTypes.All;
                return AssociatedMember.MemberType;
            }
        }
        #endregion
    }
}
