/*
 * Drives the main form through its menu handlers to map classes and members. It then checks the
 * task boxes shown for the selected node and that edits in them reach the element stored on the
 * node's definition. Menu takes a dotted member path and a handler name and returns the node. Row
 * finds an input by its label in the task area, and Caption reads the task area's title, so each
 * Row call edits whatever node was selected last. The tests also cover deleting elements and which
 * context-menu items are offered for mapped and unmapped nodes.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.Core.Element;
using Norraren.NHDomainMapper.Core.Interface;
using Norraren.NHDomainMapper.TaskBox;
using Xunit;

namespace Norraren.NHDomainMapper.Tests
{
    public class ElementTests
    {
        [Fact]
        public void CreateClassShowsItsTaskboxAndKeepsTheTypedTable()
        {
            using (FormDriver driver = new FormDriver())
            {
                TreeNode node = driver.Menu("Customer", "createClassToolStripMenuItem_Click");
                // Mapping turns the node black; its three children are the Customer class's
                // members.
                Assert.Equal(Color.Black, node.ForeColor);
                Assert.Equal(3, node.Nodes.Count);
                Assert.Equal("Class (Customer)", driver.Caption);
                // Typing the table name writes through to the element. Switching to the root and
                // back then shows that the box is refilled from the element, not kept from before.
                driver.Row("Table").Text = "Customers";

                driver.Tree.SelectedNode = driver.Root;
                Assert.Equal("Project (New Project)", driver.Caption);
                driver.Tree.SelectedNode = node;
                Assert.Equal("Customers", driver.Row("Table").Text);
                Assert.Equal("Customers", ((ClassElement)((ClassDefinition)node.Tag).Element).Table);
            }
        }

        /// <summary>
        /// Each row names a member path, the handler that maps it, the caption expected above its
        /// task boxes, and the element type expected on the member.
        /// </summary>
        [Theory]
        [InlineData("Order.Id", "createIdToolStripMenuItem_Click", "Id (Id)", typeof(IdElement))]
        [InlineData("Employee.Lastname", "createPropertyToolStripMenuItem_Click", "Property (Lastname)", typeof(PropertyElement))]
        [InlineData("Employee.Id", "createVersionMenuItem_Click", "Version (Id)", typeof(VersionElement))]
        [InlineData("Order.CreateTimespamp", "createTimestampToolStripMenuItem_Click", "Timestamp (CreateTimespamp)", typeof(TimestampElement))]
        [InlineData("Order.Customer", "createManyToOneMenuItem_Click", "Many to One (Customer)", typeof(ManyToOneElement))]
        [InlineData("Order.Employee", "createOneToOneMenuItem_Click", "One to One (Employee)", typeof(OneToOneElement))]
        [InlineData("OrderDetail.Id", "createCompositeIdPropertyMenuItem_Click", "Composite Id Property (Id)", typeof(CompositeIdPropertyElement))]
        public void CreateMemberElementShowsItsTaskboxesAndKeepsEdits(string path, string handler, string caption, System.Type kind)
        {
            using (FormDriver driver = new FormDriver())
            {
                TreeNode node = driver.Menu(path, handler);
                MemberDefinition member = (MemberDefinition)node.Tag;
                Assert.IsType(kind, member.Element);
                // The element must point back at the very member that owns it.
                Assert.Same(member, ((IMemberAssociable)member.Element).AssociatedMember);
                Assert.Equal(caption, driver.Caption);
                // Only the boxes that match the element's interfaces are shown, so each edit is
                // guarded by the interface that exposes the edited value.
                if (member.Element is IColumn)
                {
                    driver.Row("Column").Text = "COL";
                    Assert.Equal("COL", ((IColumn)member.Element).Column);
                }
                if (member.Element is ICascadeBehaviour)
                {
                    ((ComboBox)driver.Row("Cascade")).SelectedItem = "all";
                    Assert.Equal("all", ((ICascadeBehaviour)member.Element).CascadeBehaviour);
                }
                if (member.Element is IdElement)
                {
                    driver.Row("Generator").Text = "native";
                    Assert.Equal("native", ((IdElement)member.Element).Generator);
                }
            }
        }

        [Fact]
        public void CreateCollectionShowsSevenTaskboxesThatEditTheElement()
        {
            using (FormDriver driver = new FormDriver())
            {
                TreeNode node = driver.Menu("Order.Details", "createCollectionMenuItem_Click");
                OneToManyCollectionElement collection = (OneToManyCollectionElement)((MemberDefinition)node.Tag).Element;
                Assert.Equal("Collection (Details)", driver.Caption);
                // The task boxes are compared by type and in order, so adding, removing or
                // reordering a box breaks this assertion.
                Assert.Equal(new[] { typeof(OneToManyCollectionElementTaskbox), typeof(CollectionTableColumnTaskbox), typeof(CollectionClausesTaskbox),
                    typeof(FetchingStrategyTaskbox), typeof(CascadeBehaviourTaskbox), typeof(LazyStrategyTaskbox), typeof(CollectionTypeTaskbox) },
                    driver.TaskArea.Cast<Control>().Select(c => c.GetType()).ToArray());
                // The item type is filled in for the Details member without any edit.
                Assert.Equal("DomainLayerExample.OrderDetail", driver.Row("Item type").Text);

                // The key columns text is split at commas and trimmed, so "OrderId, LineNo"
                // becomes two names. The other rows show combo box, numeric and check box edits
                // reaching the element.
                driver.Row("Key columns").Text = "OrderId, LineNo";
                ((ComboBox)driver.Row("Type")).SelectedItem = "Set";
                ((NumericUpDown)driver.Row("Batch size")).Value = 10;
                ((CheckBox)driver.Row("Lazy")).Checked = true;
                driver.Row("Order by").Text = "Id";
                Assert.Equal(new[] { "OrderId", "LineNo" }, collection.Columns);
                Assert.Equal(CollectionType.Set, collection.Type);
                Assert.Equal(10, collection.BatchSize);
                Assert.True(collection.Lazy);
                Assert.Equal("Id", collection.OrderBy);
            }
        }

        [Fact]
        public void TableAndColumnBoxesOfferTheLoadedSchema()
        {
            using (FormDriver driver = new FormDriver())
            {
                // A table is added to the project's schema before the collection is mapped. The
                // Table and Key columns boxes must then list exactly that table and its one
                // column.
                TableDefinition table = new TableDefinition("ORDERS");
                table.Columns.Add("ORDER_ID");
                driver.Form.Project.Database.Tables.Add(table);
                driver.Menu("Order.Details", "createCollectionMenuItem_Click");
                Assert.Equal(new object[] { "ORDERS" }, ((ComboBox)driver.Row("Table")).Items.Cast<object>().ToArray());
                Assert.Equal(new object[] { "ORDER_ID" }, ((ComboBox)driver.Row("Key columns")).Items.Cast<object>().ToArray());
            }
        }

        [Fact]
        public void ComponentAddsSubMembersThatCanBeMappedAndDeleteUnmapsAgain()
        {
            using (FormDriver driver = new FormDriver())
            {
                TreeNode component = driver.Menu("Customer.Address", "createComponentMenuItem_Click");
                // Creating a component adds the component type's fields as child nodes.
                Assert.Equal(new[] { "Street", "Country", "ZipCode" }, component.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                driver.Menu("Customer.Address.Street", "createPropertyToolStripMenuItem_Click");
                // A component's sub-members can be mapped on their own.
                Assert.True(((MemberDefinition)driver.Node("Customer.Address.Street").Tag).Mapped);

                // A composite id on another Address member also brings three child members.
                TreeNode compositeId = driver.Menu("Supplier.Address", "createCompositeIdMenuItem_Click");
                Assert.Equal(3, compositeId.Nodes.Count);

                // Deleting the component must undo all of it: the element, the sub-members, the
                // child nodes, the colour and the task boxes.
                driver.Menu("Customer.Address", "deleteElementMenuItem_Click");
                MemberDefinition address = (MemberDefinition)driver.Node("Customer.Address").Tag;
                Assert.False(address.Mapped);
                Assert.Null(address.Element);
                Assert.Empty(address.Properties);
                Assert.Empty(driver.Node("Customer.Address").Nodes);
                Assert.Equal(Color.Gray, driver.Node("Customer.Address").ForeColor);
                Assert.Empty(driver.TaskArea);

                driver.Menu("Order", "createClassToolStripMenuItem_Click");
                // Deleting a mapped class unmaps it and resets its node image.
                TreeNode order = driver.Menu("Order", "deleteElementMenuItem_Click");
                Assert.False(((ClassDefinition)order.Tag).Mapped);
                Assert.Equal(8, order.ImageIndex);
            }
        }

        [Fact]
        public void ContextMenuOffersCreateOnUnmappedAndDeleteOnMappedNodes()
        {
            using (FormDriver driver = new FormDriver())
            {
                // Reads the form's context menu through its field name.
                ContextMenuStrip menu = driver.Field<ContextMenuStrip>("contextMenuStrip");
                // Selects the node for the path, or the namespace node when the path is null, runs
                // the menu's Opening handler, and returns the texts of the items left available.
                System.Func<string, string[]> offered = delegate(string path)
                {
                    driver.Tree.SelectedNode = path == null ? driver.Namespace : driver.Node(path);
                    driver.Call("contextMenuStrip_Opening", null, new System.ComponentModel.CancelEventArgs());
                    return menu.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text).ToArray();
                };
                // An unmapped class offers only Create Class. An unmapped member offers ten create
                // items and no delete. The namespace offers only its own delete.
                Assert.Equal(new[] { "Create Class" }, offered("Order"));
                Assert.Equal(10, offered("Order.Id").Length);
                Assert.DoesNotContain("Delete NHibernate Element", offered("Order.Id"));
                Assert.Equal(new[] { "Delete Namespace" }, offered(null));

                driver.Menu("Order", "createClassToolStripMenuItem_Click");
                driver.Menu("Order.Id", "createIdToolStripMenuItem_Click");
                // Once mapped, both the class and the member offer only the delete item.
                Assert.Equal(new[] { "Delete NHibernate Element" }, offered("Order"));
                Assert.Equal(new[] { "Delete NHibernate Element" }, offered("Order.Id"));
            }
        }
    }
}
