using System;
using System.Reflection;
using Norraren.NHDomainMapper.Core;

namespace Norraren.NHDomainMapper.Core.Interface
{
    /// <summary>
    /// An element that knows the member it is mapped to.
    /// </summary>
    public interface IMemberAssociable
    {
        /// <summary>
        /// MemberDefinition that this element is mapped to.
        /// </summary>
        MemberDefinition AssociatedMember { get; set; }
        /// <summary>
        /// Type of member which this element is mapped to.
        /// </summary>
        Type AssociatedType { get; }
        /// <summary>
        /// MemberType which this element is mapped to.
        /// </summary>
        MemberTypes AssociatedMemberType { get; }
    }
}
