/*
 * Builds mapping documents from the form and checks them against NHibernate's mapping schema and
 * against the expected elements and attributes. MapSample maps a fixed set of Customer, Order and
 * OrderDetail members through the UI, and the persistence tests reuse it. Preview gets the
 * document as the preview window shows it, while the Set test calls ProjectRenderer directly.
 * Validate makes any schema error fail the test.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.Core.Element;
using Norraren.NHDomainMapper.Forms;
using Norraren.NHDomainMapper.Rendering.Renderers;
using Xunit;

namespace Norraren.NHDomainMapper.Tests
{
    public class MappingTests
    {
        /// <summary>
        /// Namespace of the rendered mapping elements, used for every element lookup.
        /// </summary>
        private static readonly XNamespace NH = "urn:nhibernate-mapping-2.2";

        /// <summary>
        /// Maps Customer, Order and OrderDetail through the form's menus and task boxes.
        /// </summary>
        internal static void MapSample(FormDriver driver)
        {
            // The root is selected first so the Cascade default row belongs to the project. Each
            // later Row call edits the element just created by the Menu call before it, so
            // reordering these lines moves edits onto other elements.
            driver.Tree.SelectedNode = driver.Root;
            driver.Row("Cascade default").Text = "save-update";
            driver.Menu("Customer", "createClassToolStripMenuItem_Click");
            driver.Row("Table").Text = "Customers";
            driver.Menu("Customer.Id", "createIdToolStripMenuItem_Click");
            driver.Row("Generator").Text = "native";
            driver.Menu("Customer.Name", "createPropertyToolStripMenuItem_Click");
            driver.Menu("Customer.Address", "createComponentMenuItem_Click");
            driver.Menu("Customer.Address.Street", "createPropertyToolStripMenuItem_Click");
            driver.Menu("Customer.Address.Country", "createPropertyToolStripMenuItem_Click");
            // Only Country gets a column; Street is left without one.
            driver.Row("Column").Text = "COUNTRY";
            driver.Menu("Order", "createClassToolStripMenuItem_Click");
            driver.Menu("Order.Id", "createIdToolStripMenuItem_Click");
            driver.Menu("Order.Customer", "createManyToOneMenuItem_Click");
            driver.Menu("Order.Details", "createCollectionMenuItem_Click");
            driver.Row("Key columns").Text = "OrderId";
            driver.Menu("OrderDetail", "createClassToolStripMenuItem_Click");
            // Quantity is mapped before Id, so the rendered OrderDetail class shows whether the id
            // is moved to the front.
            driver.Menu("OrderDetail.Quantity", "createPropertyToolStripMenuItem_Click");
            driver.Menu("OrderDetail.Id", "createIdToolStripMenuItem_Click");
        }

        internal static string Preview(FormDriver driver)
        {
            // Runs the preview handler, takes the most recently opened PreviewForm, reads its
            // mapping text, and closes it so no window is left for later calls.
            driver.Call("previewToolStripMenuItem_Click");
            PreviewForm preview = Application.OpenForms.OfType<PreviewForm>().Last();
            string text = preview.MappingText;
            preview.Close();
            return text;
        }

        private static void Validate(string xml)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            // The schema is read from the resource embedded in the NHibernate assembly.
            settings.Schemas.Add(null, XmlReader.Create(typeof(NHibernate.ISession).Assembly.GetManifestResourceStream("NHibernate.nhibernate-mapping.xsd")));
            // Any validation error is thrown, so an invalid document fails the test.
            settings.ValidationEventHandler += delegate(object sender, ValidationEventArgs e) { throw e.Exception; };
            // Validation happens as the reader advances, so the whole document must be read.
            using (XmlReader reader = XmlReader.Create(new System.IO.StringReader(xml), settings))
                while (reader.Read()) { }
        }

        [Fact]
        public void PreviewOfTheMappedSampleIsAValidMappingDocument()
        {
            using (FormDriver driver = new FormDriver())
            {
                MapSample(driver);
                string xml = Preview(driver);
                Validate(xml);
                XElement root = XDocument.Parse(xml).Root;
                // This is the project default typed in MapSample.
                Assert.Equal("save-update", (string)root.Attribute("default-cascade"));
                // Each mapped class is named by its namespace-qualified name plus its assembly.
                // Unmapped classes such as Employee are absent.
                Assert.Equal(new[] { "DomainLayerExample.Customer, DomainLayerExample", "DomainLayerExample.Order, DomainLayerExample", "DomainLayerExample.OrderDetail, DomainLayerExample" },
                    root.Elements(NH + "class").Select(c => (string)c.Attribute("name")).ToArray());

                XElement customer = root.Element(NH + "class");
                Assert.Equal("Customers", (string)customer.Attribute("table"));
                Assert.Equal("native", (string)customer.Element(NH + "id").Element(NH + "generator").Attribute("class"));
                // The id is expected to use field access, although MapSample never set one.
                Assert.Equal("field", (string)customer.Element(NH + "id").Attribute("access"));
                XElement address = customer.Element(NH + "component");
                Assert.Equal(new[] { "Street", "Country" }, address.Elements(NH + "property").Select(p => (string)p.Attribute("name")).ToArray());
                Assert.Equal("COUNTRY", (string)address.Elements(NH + "property").Last().Attribute("column"));
                // Street had no column typed, so its property carries no column attribute.
                Assert.Null(address.Element(NH + "property").Attribute("column"));

                XElement bag = root.Elements(NH + "class").ElementAt(1).Element(NH + "bag");
                Assert.Equal("OrderId", (string)bag.Element(NH + "key").Element(NH + "column").Attribute("name"));
                Assert.Equal("DomainLayerExample.OrderDetail, DomainLayerExample", (string)bag.Element(NH + "one-to-many").Attribute("class"));
                // The batch size was left at zero, which the builder writes as no attribute. No
                // table was chosen for the collection either.
                Assert.Null(bag.Attribute("batch-size"));
                Assert.Null(bag.Attribute("table"));
                // The id comes first whatever the order it was mapped in.
                Assert.Equal("id", root.Elements(NH + "class").Last().Elements().First().Name.LocalName);
            }
        }

        [Fact]
        public void SetWithBatchSizeAndSortIsValidAndCompositeIdComesFirst()
        {
            using (FormDriver driver = new FormDriver())
            {
                driver.Menu("Order", "createClassToolStripMenuItem_Click");
                driver.Menu("Order.CreateTimespamp", "createTimestampToolStripMenuItem_Click");
                driver.Menu("Order.Details", "createCollectionMenuItem_Click");
                OneToManyCollectionElement details = (OneToManyCollectionElement)((MemberDefinition)driver.Node("Order.Details").Tag).Element;
                // These values are set on the element directly, bypassing the task boxes.
                details.Type = Core.Interface.CollectionType.Set;
                details.BatchSize = 25;
                details.Sort = "natural";
                driver.Menu("Order.Customer", "createCompositeIdMenuItem_Click");
                driver.Menu("Order.Customer.Id", "createCompositeIdPropertyMenuItem_Click");

                // Renders without the form or the preview window.
                string xml = new ProjectRenderer(driver.Form.Project).GetXml();
                Validate(xml);
                XElement order = XDocument.Parse(xml).Root.Element(NH + "class");
                // The timestamp was mapped before the composite id, yet the composite id comes
                // first.
                Assert.Equal(new[] { "composite-id", "timestamp", "set" }, order.Elements().Select(e => e.Name.LocalName).ToArray());
                Assert.Equal("Id", (string)order.Element(NH + "composite-id").Element(NH + "key-property").Attribute("name"));
                Assert.Equal("25", (string)order.Element(NH + "set").Attribute("batch-size"));
                Assert.Equal("natural", (string)order.Element(NH + "set").Attribute("sort"));
            }
        }

        [Fact]
        public void WithNothingMappedThePreviewHoldsTheRootAlone()
        {
            using (FormDriver driver = new FormDriver())
            {
                // The cascade default was never set, so the empty value gives no default-cascade
                // attribute.
                XElement root = XDocument.Parse(Preview(driver)).Root;
                Assert.Equal(NH + "hibernate-mapping", root.Name);
                Assert.Empty(root.Elements());
                Assert.Null(root.Attribute("default-cascade"));
            }
        }
    }
}
