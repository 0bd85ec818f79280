using System.IO;
using System.Xml.Serialization;
using Norraren.NHDomainMapper.Core;

namespace Norraren.NHDomainMapper.Persister
{
    /// <summary>
    /// Stores a project as XML, written and read by XmlSerializer.
    /// </summary>
    public class ProjectPersister
    {
        /// <summary>
        /// Write the project to its file.
        /// </summary>
        /// <param name="project">Project saved before.</param>
        public static void Save(ProjectDefinition project)
        {
            Write(project, project.Filename);
        }

        /// <summary>
        /// Write the project to a file, which the project keeps from then on.
        /// </summary>
        /// <param name="project">Project to save.</param>
        /// <param name="filename">Project file.</param>
        public static void SaveAs(ProjectDefinition project, string filename)
        {
            Write(project, filename);
            project.Filename = filename;
            project.IsNew = false;
        }

        /// <summary>
        /// Read a project back, and join what the file leaves out: the assemblies are loaded again
        /// from their files, so that member types resolve and parents are set.
        /// </summary>
        /// <param name="filename">Project file.</param>
        public ProjectDefinition Load(string filename)
        {
            ProjectDefinition project;
            using (StreamReader reader = new StreamReader(filename))
            {
                project = (ProjectDefinition)new XmlSerializer(typeof(ProjectDefinition)).Deserialize(reader);
            }
            foreach (AssemblyDefinition assembly in project.Assemblies)
                assembly.Join();
            project.Filename = filename;
            project.IsNew = false;
            return project;
        }

        private static void Write(ProjectDefinition project, string filename)
        {
            using (StreamWriter writer = new StreamWriter(filename))
            {
                new XmlSerializer(typeof(ProjectDefinition)).Serialize(writer, project);
            }
        }
    }
}
