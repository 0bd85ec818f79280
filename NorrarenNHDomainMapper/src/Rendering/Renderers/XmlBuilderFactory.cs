/*
 * Returns the builder that writes a given element kind into the rendered mapping, by testing the
 * element's type against each known kind in a fixed order.
 */
using System;
using Norraren.NHDomainMapper.Core.Element;

namespace Norraren.NHDomainMapper.Rendering.Renderers
{
    /// <summary>
    /// Picks the builder for an element's kind.
    /// </summary>
    public class XmlBuilderFactory
    {
        /// <summary>
        /// Builder that writes the element's values.
        /// </summary>
        /// <param name="element">Element of a mapped class or member.</param>
        public IXmlBuilder GetXmlBuilder(ElementBase element)
        {
            // The first match wins, so a subtype of a kind tested earlier gets that earlier kind's
            // builder. A new kind needs its test placed before any of its base types.
            if (element is ClassElement)
                return new ClassXmlBuilder((ClassElement)element);
            if (element is IdElement)
                return new IdXmlBuilder((IdElement)element);
            if (element is PropertyElement)
                return new PropertyXmlBuilder((PropertyElement)element);
            if (element is VersionElement)
                return new VersionXmlBuilder((VersionElement)element);
            if (element is TimestampElement)
                return new TimestampXmlBuilder((TimestampElement)element);
            if (element is CompositeIdPropertyElement)
                return new CompositeIdPropertyXmlBuilder((CompositeIdPropertyElement)element);
            if (element is ManyToOneElement)
                return new ManyToOneXmlBuilder((ManyToOneElement)element);
            if (element is OneToOneElement)
                return new OneToOneXmlBuilder((OneToOneElement)element);
            if (element is ComponentElement)
                return new ComponentXmlBuilder((ComponentElement)element);
            if (element is CompositeIdElement)
                return new CompositeIdXmlBuilder((CompositeIdElement)element);
            if (element is OneToManyCollectionElement)
                return new OneToManyCollectionXmlBuilder((OneToManyCollectionElement)element);
            // An unlisted kind throws an ArgumentException naming its type. A null element fails
            // every test and then throws a NullReferenceException at GetType.
            throw new ArgumentException(string.Format("No builder for {0}.", element.GetType().Name));
        }
    }
}
