using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DomainLayerExample;
using Norraren.NHDomainMapper.Forms;
using SteepValley.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Norraren.NHDomainMapper.Tests
{
    /// <summary>
    /// Drives a ProjectForm through its own handlers, as the menus do, with the sample assembly loaded.
    /// </summary>
    public class FormDriver : IDisposable
    {
        public static readonly string SamplePath = typeof(Customer).Assembly.Location;
        public readonly ProjectForm Form = new ProjectForm();

        public FormDriver(bool loadSample = true)
        {
            // The tree raises its select events once it has a window handle.
            Tree.CreateControl();
            if (Tree.Handle == IntPtr.Zero)
                throw new InvalidOperationException();
            if (loadSample)
                Form.Project.AddAssembly(Assembly.LoadFile(SamplePath), SamplePath);
            Call("BindProject");
        }

        public T Field<T>(string name)
        {
            return (T)typeof(ProjectForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public TreeView Tree { get { return Field<TreeView>("ClassTreeView"); } }
        public Control.ControlCollection TaskArea { get { return Field<SplitContainer>("splitTaskbox").Panel2.Controls; } }
        public string Caption { get { return Field<XPCaption>("CaptionTaskboxArea").Text; } }
        public TreeNode Root { get { return Tree.Nodes[0]; } }
        public TreeNode Namespace { get { return Root.Nodes[0].Nodes[0]; } }

        public object Call(string handler, params object[] args)
        {
            MethodInfo method = typeof(ProjectForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (method.GetParameters().Length == 2 && args.Length == 0)
                args = new object[] { null, EventArgs.Empty };
            return method.Invoke(Form, args);
        }

        public TreeNode Node(string path)
        {
            TreeNode node = null;
            foreach (string name in path.Split('.'))
                node = (node == null ? Namespace.Nodes : node.Nodes).Cast<TreeNode>().Single(n => n.Text == name);
            return node;
        }

        /// <summary>
        /// Select a node and run a context menu handler on it.
        /// </summary>
        public TreeNode Menu(string path, string handler)
        {
            Tree.SelectedNode = Node(path);
            Call(handler);
            return Tree.SelectedNode;
        }

        /// <summary>
        /// The combo or text box on the row with a label, in any task box shown.
        /// </summary>
        public Control Row(string label)
        {
            foreach (Control box in TaskArea)
            {
                for (int i = 0; i < box.Controls.Count - 1; i++)
                {
                    if (box.Controls[i].Text == label)
                        return box.Controls[i + 1];
                }
            }
            throw new ArgumentException(label);
        }

        /// <summary>
        /// Run a handler whose modal windows are answered as a user would: the form's file dialogs with
        /// a file name and Open or Save, or with Cancel when the name is null, and each message box by
        /// closing it.
        /// </summary>
        /// <returns>The texts of the message boxes shown.</returns>
        public List<string> Answer(string handler, string filename)
        {
            const BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
            List<string> messages = new List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        messages.Add((string)box.GetType().GetField("msgbox_text", hidden).GetValue(box));
                        box.Close();
                    }
                    foreach (FileDialog dialog in new FileDialog[] { Field<FileDialog>("openAssemblyFileDialog"), Field<FileDialog>("saveProjectDialog") })
                    {
                        ComboBox name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", hidden).GetValue(dialog);
                        // Mono's dialog deadlocks when it closes while its thumbnail thread holds this lock.
                        object view = typeof(FileDialog).GetField("mwfFileView", hidden).GetValue(dialog);
                        object thumbnails = view.GetType().GetField("thumbCreator", hidden).GetValue(view);
                        object busy = thumbnails == null ? new object() : thumbnails.GetType().GetField("lockobject", hidden).GetValue(thumbnails);
                        if (name.Visible && Monitor.TryEnter(busy))
                        {
                            name.Text = filename;
                            typeof(FileDialog).GetMethod(filename == null ? "OnClickCancelButton" : "OnClickOpenSaveButton", hidden).Invoke(dialog, new object[] { null, EventArgs.Empty });
                            Monitor.Exit(busy);
                        }
                    }
                };
                timer.Start();
                Call(handler);
            }
            return messages;
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
