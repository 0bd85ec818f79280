/*
 * Builds a rendering Class from a ClassDefinition: a builder chosen from the definition's element
 * fills the class, then each property with Mapped set is rendered into the same object by its own
 * MemberRenderer.
 */
using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.Rendering.ObjectModel;

namespace Norraren.NHDomainMapper.Rendering.Renderers
{
    public class ClassRenderer
    {
        private ClassDefinition classDefinition;

        public ClassRenderer(ClassDefinition classDefinition)
        {
            this.classDefinition = classDefinition;
        }

        public Rendering.ObjectModel.Class Render()
        {
            Rendering.ObjectModel.Class clazz = new Rendering.ObjectModel.Class();     
            XmlBuilderFactory builderFactory = new XmlBuilderFactory();
            IXmlBuilder builder = builderFactory.GetXmlBuilder(this.classDefinition.Element);
            // Class-level content is written first, so members are added to an object the builder
            // has already filled.
            builder.Render(clazz);

            MemberRenderer mr;
            foreach (MemberDefinition member in classDefinition.Properties)
            {
                if (member.Mapped)
                {
                    mr = new MemberRenderer(member);
                    mr.Render(clazz);
                }
            }

            return clazz;
        }
    }
}
