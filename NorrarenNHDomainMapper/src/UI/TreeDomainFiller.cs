using System.Collections.Generic;
using System.Windows.Forms;
using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.ExtendedNodes;

namespace Norraren.NHDomainMapper.UI
{
    /// <summary>
    /// Fills a tree view with a project: project &gt; assemblies &gt; namespaces &gt; classes &gt; members,
    /// each node's Tag its definition, checked and expanded as the definition says.
    /// </summary>
    public static class TreeDomainFiller
    {
        #region Constants

        private const int PROJECT_IMAGE = 24;
        private const int ASSEMBLY_IMAGE = 18;
        private const int NAMESPACE_IMAGE = 14;

        #endregion

        /// <summary>
        /// Rebuild the tree from the project.
        /// </summary>
        /// <param name="project">Project to show.</param>
        /// <param name="treeView">Tree view to fill.</param>
        /// <param name="showOnlyChecked">When true, nodes whose definition is unchecked are left out.</param>
        public static void Project(ProjectDefinition project, TreeView treeView, bool showOnlyChecked)
        {
            // Nodes are checked and expanded before they join the tree, so that no check or expand
            // event reaches the form while the tree is built.
            TreeNode projectNode = NewNode(project, PROJECT_IMAGE);
            foreach (AssemblyDefinition assembly in project.Assemblies)
            {
                if (showOnlyChecked && !assembly.Check)
                    continue;
                TreeNode assemblyNode = NewNode(assembly, ASSEMBLY_IMAGE);
                foreach (NamespaceDefinition namespaceDef in assembly.Namespaces)
                {
                    if (showOnlyChecked && !namespaceDef.Check)
                        continue;
                    TreeNode namespaceNode = NewNode(namespaceDef, NAMESPACE_IMAGE);
                    foreach (ClassDefinition classDef in namespaceDef.Classes)
                    {
                        if (showOnlyChecked && !classDef.Check)
                            continue;
                        ClassNode classNode = new ClassNode(classDef);
                        MemberProperties(classDef.Properties, classNode, showOnlyChecked);
                        AddNode(namespaceNode, classNode, classDef);
                    }
                    AddNode(assemblyNode, namespaceNode, namespaceDef);
                }
                AddNode(projectNode, assemblyNode, assembly);
            }
            if (project.Expanded)
                projectNode.Expand();

            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            treeView.Nodes.Add(projectNode);
            treeView.EndUpdate();
        }

        /// <summary>
        /// Add the nodes of members, and of their sub-members, under a node.
        /// </summary>
        /// <param name="members">Members to show.</param>
        /// <param name="node">Parent node.</param>
        public static void MemberProperties(List<MemberDefinition> members, TreeNode node)
        {
            MemberProperties(members, node, false);
        }

        private static void MemberProperties(List<MemberDefinition> members, TreeNode node, bool showOnlyChecked)
        {
            foreach (MemberDefinition member in members)
            {
                if (showOnlyChecked && !member.Check)
                    continue;
                MemberNode memberNode = new MemberNode(member);
                MemberProperties(member.Properties, memberNode, showOnlyChecked);
                AddNode(node, memberNode, member);
            }
        }

        private static TreeNode NewNode(DefinitionBase definition, int imageIndex)
        {
            TreeNode node = new TreeNode(definition.Name, imageIndex, imageIndex);
            node.Tag = definition;
            node.Checked = definition.Check;
            return node;
        }

        private static void AddNode(TreeNode parent, TreeNode node, DefinitionBase definition)
        {
            if (definition.Expanded)
                node.Expand();
            parent.Nodes.Add(node);
        }
    }
}
