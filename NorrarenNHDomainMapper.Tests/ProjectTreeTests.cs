/*
 * Checks how the project tree mirrors the project's assemblies. It covers the nodes built for the
 * sample assembly, adding and deleting assemblies and namespaces, and how check marks and
 * expansion pass between nodes and definitions. Texts turns a node collection into its texts, in
 * collection order, for comparison.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Norraren.NHDomainMapper.Core;
using Xunit;

namespace Norraren.NHDomainMapper.Tests
{
    public class ProjectTreeTests
    {
        private static string[] Texts(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void AddedAssemblyShowsItsNamespaceClassesAndFields()
        {
            using (FormDriver driver = new FormDriver())
            {
                Assert.Equal("New Project", driver.Root.Text);
                Assert.Equal("DomainLayerExample", driver.Root.Nodes[0].Text);
                Assert.Equal("DomainLayerExample", driver.Namespace.Text);
                // Class names are sorted before comparing, while Order's members are expected in a
                // fixed order.
                Assert.Equal(new[] { "Address", "Customer", "Employee", "Order", "OrderDetail", "Product", "Supplier" }, Texts(driver.Namespace.Nodes).OrderBy(t => t).ToArray());
                Assert.Equal(new[] { "Id", "Customer", "Employee", "CreateTimespamp", "Details" }, Texts(driver.Node("Order").Nodes));
                // The namespace node's Tag is the definition object itself.
                Assert.Same(driver.Form.Project.Assemblies[0].Namespaces[0], driver.Namespace.Tag);
            }
        }

        [Fact]
        public void AddAssembliesReportsAFileThatIsNoAssemblyAddsTheNextPickAndNothingOnCancel()
        {
            using (FormDriver driver = new FormDriver(false))
            {
                // A temporary file is not an assembly, so one report comes back and no assembly is
                // added.
                Assert.Single(driver.Answer("addAssembliesMenuItem_Click", Path.GetTempFileName()));
                Assert.Empty(driver.Form.Project.Assemblies);

                // The sample assembly is accepted with nothing reported.
                Assert.Empty(driver.Answer("addAssembliesMenuItem_Click", FormDriver.SamplePath));
                Assert.Equal("DomainLayerExample", driver.Root.Nodes[0].Text);

                // A cancelled dialog adds nothing, though it still holds the last pick.
                Assert.Empty(driver.Answer("addAssembliesMenuItem_Click", null));
                Assert.Single(driver.Form.Project.Assemblies);
            }
        }

        [Fact]
        public void DeleteNamespaceThenAssemblyRemovesNodeAndDefinition()
        {
            using (FormDriver driver = new FormDriver())
            {
                AssemblyDefinition assembly = driver.Form.Project.Assemblies[0];
                driver.Tree.SelectedNode = driver.Namespace;
                // Deleting the namespace empties both the assembly's definition and its tree node.
                driver.Call("deleteNamespaceMenuItem_Click");
                Assert.Empty(assembly.Namespaces);
                Assert.Empty(driver.Root.Nodes[0].Nodes);

                driver.Tree.SelectedNode = driver.Root.Nodes[0];
                driver.Call("deleteAssemblyToolStripMenuItem_Click");
                Assert.Empty(driver.Form.Project.Assemblies);
                Assert.Empty(driver.Root.Nodes);
            }
        }

        [Fact]
        public void CheckingAMemberChecksItsParentsAndShowOnlyCheckedHidesUnchecked()
        {
            using (FormDriver driver = new FormDriver())
            {
                ClassDefinition employee = (ClassDefinition)driver.Node("Employee").Tag;
                driver.Node("Employee").Checked = false;
                driver.Namespace.Checked = false;
                // Unchecking the class node clears Check on its definition.
                Assert.False(employee.Check);

                // Checking a member checks its class and namespace, both in the tree and in the
                // definitions. Unchecking it first makes the later check a real change.
                driver.Node("Employee.Firstname").Checked = false;
                driver.Node("Employee.Firstname").Checked = true;
                Assert.True(employee.Check);
                Assert.True(driver.Namespace.Checked);
                Assert.True(driver.Form.Project.Assemblies[0].Namespaces[0].Check);

                driver.Node("Employee.Firstname").Checked = false;
                driver.Node("Order").Expand();
                // Expanding a node is recorded on its class definition.
                Assert.True(((ClassDefinition)driver.Node("Order").Tag).Expanded);

                // The option starts on: the rebuilt tree leaves the unchecked member out.
                driver.Call("BindProject");
                // Lastname is still listed, so unchecking Employee earlier left its members
                // checked. Firstname, unchecked last, is left out.
                Assert.Equal(new[] { "Id", "Lastname" }, Texts(driver.Node("Employee").Nodes));
                Assert.True(driver.Node("Order").IsExpanded);
                // Each call toggles the option and rebuilds the tree. The first shows all members,
                // with Firstname still unchecked; the second hides Firstname again.
                driver.Call("showOnlyCheckedMenuItem_Click");
                Assert.Equal(new[] { "Id", "Firstname", "Lastname" }, Texts(driver.Node("Employee").Nodes));
                Assert.False(driver.Node("Employee.Firstname").Checked);
                driver.Call("showOnlyCheckedMenuItem_Click");
                Assert.Equal(2, driver.Node("Employee").Nodes.Count);

                driver.Node("Order").Collapse();
                // Collapsing clears Expanded again.
                Assert.False(((ClassDefinition)driver.Node("Order").Tag).Expanded);
            }
        }
    }
}
