using System.Reflection;
using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.Core.Element;
using Norraren.NHDomainMapper.Core.Interface;
using Norraren.NHDomainMapper.Rendering.ObjectModel;

namespace Norraren.NHDomainMapper.Rendering.Renderers
{
    /// <summary>
    /// Builder of one kind of element.
    /// </summary>
    /// <typeparam name="TElement">Kind of element.</typeparam>
    public abstract class XmlBuilderBase<TElement> : IXmlBuilder where TElement : ElementBase
    {
        /// <summary>
        /// Element whose values are written.
        /// </summary>
        protected TElement element;

        /// <summary>
        /// Initialize a new builder for an element.
        /// </summary>
        /// <param name="element">Element whose values are written.</param>
        protected XmlBuilderBase(TElement element)
        {
            this.element = element;
        }

        /// <summary>
        /// Write the element's values into the class node.
        /// </summary>
        public abstract void Render(Class clazz);

        /// <summary>
        /// Null for a string that was never set or was emptied, so that it is left out.
        /// </summary>
        protected static string Value(string value)
        {
            return string.IsNullOrEmpty(value) ? null : value;
        }

        /// <summary>
        /// "field" for an element mapped to a field, else null.
        /// </summary>
        protected static string Access(IMemberAssociable associable)
        {
            return associable.AssociatedMemberType == MemberTypes.Field ? "field" : null;
        }

        /// <summary>
        /// Give a member node the element's name and access.
        /// </summary>
        protected T Member<T>(T node) where T : Member
        {
            node.Name = this.element.Name;
            node.Access = Access((IMemberAssociable)this.element);
            return node;
        }

        /// <summary>
        /// Write the mapped sub-members of the element's member into a component or composite id node.
        /// </summary>
        protected void RenderSubMembers(Class node)
        {
            foreach (MemberDefinition member in ((IMemberAssociable)this.element).AssociatedMember.Properties)
            {
                if (member.Mapped)
                    new MemberRenderer(member).Render(node);
            }
        }
    }
}
