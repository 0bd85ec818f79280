using Norraren.NHDomainMapper.Rendering.ObjectModel;

namespace Norraren.NHDomainMapper.Rendering.Renderers
{
    /// <summary>
    /// Writes the values of one element into the class node.
    /// </summary>
    public interface IXmlBuilder
    {
        /// <summary>
        /// Write the element's values into the class node.
        /// </summary>
        /// <param name="clazz">Class node of the mapped class, component or composite id.</param>
        void Render(Class clazz);
    }
}
