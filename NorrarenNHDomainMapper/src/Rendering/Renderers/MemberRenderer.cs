using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.Rendering.ObjectModel;

namespace Norraren.NHDomainMapper.Rendering.Renderers
{
    public class MemberRenderer
    {
        private MemberDefinition memberDefinition;

        public MemberRenderer(MemberDefinition memberDefinition)
        {
            this.memberDefinition = memberDefinition;
        }

        /// <summary>
        /// Writes the mapped member into the class node through the builder of its element.
        /// </summary>
        public void Render(Class clazz)
        {
            XmlBuilderFactory builderFactory = new XmlBuilderFactory();
            IXmlBuilder builder = builderFactory.GetXmlBuilder(this.memberDefinition.Element);
            builder.Render(clazz);
        }
    }
}
