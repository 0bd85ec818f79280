/*
 * Checks that loading a schema reads user tables and their columns from an OLE DB connection that
 * a UDL file describes. It tests this both through the main form's menu and through
 * OleDbDatabaseProvider directly. MakeUdl builds every fixture: a fresh SQLite database filled by
 * the given SQL, and a UDL file that points at it. The tests then hand that file to the form or to
 * the provider.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.DatabaseProvider;
using Norraren.NHDomainMapper.Forms;
using Xunit;

namespace Norraren.NHDomainMapper.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// Creates a temporary database, runs the whole SQL text on it in one command, and writes a
        /// UDL file whose init string names that database. When udl is given, that file is
        /// overwritten instead of creating a new temporary one, and its path is returned either
        /// way.
        /// </summary>
        private static string MakeUdl(string sql, string udl = null)
        {
            string database = Path.GetTempFileName();
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + database))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand(sql, connection))
                    command.ExecuteNonQuery();
            }
            udl = udl ?? Path.GetTempFileName();
            // The file is written as UTF-16 and carries the [oledb] header and comment line that
            // come before a UDL init string.
            File.WriteAllText(udl, "[oledb]\r\n; Everything after this line is an OLE DB initstring\r\nProvider=Microsoft.Jet.OLEDB.4.0;Data Source=" + database + "\r\n", Encoding.Unicode);
            return udl;
        }

        [Fact]
        public void LoadSchemaKeepsTheUdlConnectionAndTheViewerListsUserTablesWithColumns()
        {
            // Load Schema opens and reads connectionstring.udl in the startup folder, which under a test
            // is the test host's; the copy keeps the run bit that lets the shell start the file here.
            string udl = Path.Combine(Application.StartupPath, "connectionstring.udl");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "connectionstring.udl"), udl, true);
            // Replaces the contents of the copied file but keeps the file itself. The view and the
            // inserted row show that only tables reach the schema, not views or data.
            MakeUdl("CREATE TABLE Customers (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT); CREATE TABLE Orders (Id INTEGER, CustomerId INTEGER);"
                + "INSERT INTO Customers (Name) VALUES ('a'); CREATE VIEW Names AS SELECT Name FROM Customers;", udl);
            try
            {
                using (FormDriver driver = new FormDriver())
                {
                    Assert.Empty(driver.Answer("createConnectionMenuItem_Click", null));
                    ProjectDefinition project = driver.Form.Project;
                    Assert.Equal(OleDbDatabaseProvider.GetConnectionStringFromUDL(udl), project.Database.ConnectionString);
                    // The table names are sorted before comparing, so the order the provider
                    // returns them in does not matter. Columns are compared in declaration order.
                    Assert.Equal(new[] { "Customers", "Orders" }, project.Database.Tables.Select(t => t.Name).OrderBy(n => n).ToArray());
                    Assert.Equal(new[] { "Id", "CustomerId" }, project.Database.Tables.Single(t => t.Name == "Orders").Columns);

                    using (DatabaseViewer viewer = Application.OpenForms.OfType<DatabaseViewer>().Single())
                    {
                        TreeView tree = viewer.Controls.OfType<TreeView>().Single();
                        // Both tables have two columns, so the child count of the first node holds
                        // whichever table is listed first.
                        Assert.Equal(2, tree.Nodes.Count);
                        Assert.Equal(2, tree.Nodes[0].Nodes.Count);
                    }
                }
            }
            finally
            {
                File.Delete(udl);
            }
        }

        [Fact]
        public void DatabaseWithoutTablesGivesNone()
        {
            // A database that holds only a view must give an empty table list.
            string udl = MakeUdl("CREATE VIEW Ones AS SELECT 1 AS One;");
            Assert.Empty(new OleDbDatabaseProvider(OleDbDatabaseProvider.GetConnectionStringFromUDL(udl)).GetTables());
        }
    }
}
