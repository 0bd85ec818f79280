/*
 * Renders a project as an NHibernate mapping document. The project element's defaults go on the
 * root. Every mapped class of every namespace of every assembly is rendered by ClassRenderer and
 * named. The result is serialized to an indented UTF-8 string. Nothing is cached, so each GetXml
 * call reads the project's current state.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.Core.Interface;
using Norraren.NHDomainMapper.Rendering.ObjectModel;

namespace Norraren.NHDomainMapper.Rendering.Renderers
{
    public class ProjectRenderer
    {
        private ProjectDefinition projectDefinition;

        public ProjectRenderer(ProjectDefinition projectDefinition)
        {
            this.projectDefinition = projectDefinition;
        }

        /// <summary>
        /// The mapping document of the project: its defaults, then one class node for each mapped
        /// class, named with its namespace and assembly.
        /// </summary>
        public string GetXml()
        {
            HibernateMapping mapping = new HibernateMapping();
            // The project's element must implement IProject; the cast throws otherwise.
            IProject defaults = (IProject)this.projectDefinition.Element;
            // An empty cascade default becomes null, so the serializer leaves out the
            // default-cascade attribute.
            mapping.DefaultCascade = string.IsNullOrEmpty(defaults.CascadeDefault) ? null : defaults.CascadeDefault;
            mapping.DefaultLazy = defaults.LazyDefault;
            mapping.AutoImport = defaults.AutoImport;

            foreach (AssemblyDefinition assembly in this.projectDefinition.Assemblies)
            {
                foreach (NamespaceDefinition namespaceDef in assembly.Namespaces)
                {
                    foreach (ClassDefinition classDef in namespaceDef.Classes)
                    {
                        // Unmapped classes are skipped. The rest follow the order of assemblies,
                        // then namespaces, then classes.
                        if (!classDef.Mapped)
                            continue;
                        Class clazz = new ClassRenderer(classDef).Render();
                        // For example, "DomainLayerExample.Customer, DomainLayerExample".
                        clazz.Name = string.Format("{0}, {1}", namespaceDef.ClassFullName(classDef.Name), assembly.Name);
                        mapping.Classes.Add(clazz);
                    }
                }
            }

            XmlSerializer serializer = new XmlSerializer(typeof(HibernateMapping), HibernateMapping.NAMESPACE);
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            // The empty prefix makes the mapping namespace the default one, so elements are
            // written without a prefix.
            namespaces.Add(string.Empty, HibernateMapping.NAMESPACE);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // Without a byte order mark, the returned string starts directly with the XML
            // declaration.
            settings.Encoding = new UTF8Encoding(false);
            using (MemoryStream stream = new MemoryStream())
            {
                // The writer is disposed before ToArray, so all its output is flushed into the
                // stream.
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    serializer.Serialize(writer, mapping, namespaces);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
