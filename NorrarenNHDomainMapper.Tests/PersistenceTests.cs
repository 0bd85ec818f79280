/*
 * Saves a mapped project, opens it in a new form, and checks that the mapping, tree state, task
 * box values and loaded schema all come back. It also checks that reopened members can still be
 * mapped. The second FormDriver is built with false, which the tree tests show leaves the project
 * without assemblies, so everything there comes from the file.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.Core.Element;
using Xunit;

namespace Norraren.NHDomainMapper.Tests
{
    public class PersistenceTests
    {
        [Fact]
        public void SavedProjectOpensAgainWithItsTreeElementsAndSchema()
        {
            // A fresh temporary name with the project extension appended.
            string file = Path.GetTempFileName() + ".map";
            string preview;
            using (FormDriver driver = new FormDriver())
            {
                MappingTests.MapSample(driver);
                driver.Form.Project.Database.Tables.Add(new TableDefinition("Customers"));
                driver.Form.Project.Database.Tables[0].Columns.Add("COUNTRY");
                // The unchecked member and the expanded class are tree state that is expected back
                // after reopening.
                driver.Node("Employee.Lastname").Checked = false;
                driver.Node("Order").Expand();
                // Taken before saving, so it can be compared with the reopened project's preview.
                preview = MappingTests.Preview(driver);

                Assert.True(driver.Form.Project.IsNew);
                Assert.Empty(driver.Answer("saveAsMenuItem_Click", file));
                Assert.False(driver.Form.Project.IsNew);
                // Removed so the next steps show which call writes the file again.
                File.Delete(file);
                // A cancelled Save As writes nothing, though the dialog still holds the last name. Save,
                // once the project has a file, writes to it without asking.
                Assert.Empty(driver.Answer("saveAsMenuItem_Click", null));
                Assert.False(File.Exists(file));
                driver.Call("saveMenuItem_Click");
                Assert.True(File.Exists(file));
            }

            using (FormDriver driver = new FormDriver(false))
            {
                driver.Form.OpenProject(file);
                Assert.Equal("Project: New Project", driver.Form.Text);
                Assert.False(driver.Form.Project.IsNew);
                // The reopened project must render exactly the same document.
                Assert.Equal(preview, MappingTests.Preview(driver));
                // With show-only-checked on, the unchecked Lastname is hidden; toggling the option
                // shows the node again, still unchecked.
                Assert.Equal(new[] { "Id", "Firstname" }, driver.Node("Employee").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                driver.Call("showOnlyCheckedMenuItem_Click");
                Assert.False(driver.Node("Employee.Lastname").Checked);
                Assert.True(driver.Node("Order").IsExpanded);
                Assert.Equal("COUNTRY", driver.Form.Project.Database.Tables.Single().Columns.Single());

                driver.Tree.SelectedNode = driver.Node("Customer.Address.Country");
                Assert.Equal("Property (Country)", driver.Caption);
                Assert.Equal("COUNTRY", driver.Row("Column").Text);
                driver.Tree.SelectedNode = driver.Root;
                Assert.Equal("save-update", driver.Row("Cascade default").Text);

                MemberDefinition address = (MemberDefinition)driver.Node("Supplier.Address").Tag;
                // Mapping a component on the reopened Supplier.Address must still find the type's
                // three fields and link the element back to the member.
                driver.Menu("Supplier.Address", "createComponentMenuItem_Click");
                Assert.Equal(3, address.Properties.Count);
                Assert.Same(address, ((ComponentElement)address.Element).AssociatedMember);
            }
            File.Delete(file);
        }
    }
}
