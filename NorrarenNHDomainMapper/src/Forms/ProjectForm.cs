/*
 * Holds one ProjectDefinition and shows it as a checkbox tree that TreeDomainFiller builds.
 * Selecting a node draws the mapping element of that node's model into the right-hand task panel.
 * Right-clicking selects a node, and the context menu then offers only the actions that fit the
 * Tag's model type and mapped state. The create handlers attach a new element to the model, swap
 * the node for a ClassNode or MemberNode, and show the element's editor. Checkbox, expand and
 * collapse changes are written back into the model objects. BindProject rebuilds the whole tree
 * after assemblies are added, a project is opened or the checked filter changes. Menu items save
 * the project through ProjectPersister, load tables over an OLE DB connection read from a UDL
 * file, and render the project to hbm.xml text for preview or for writing to a file.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;

using Norraren.NHDomainMapper.Core;
using Norraren.NHDomainMapper.DatabaseProvider;
using Norraren.NHDomainMapper.Forms;
using Norraren.NHDomainMapper.Core.Element;
using Norraren.NHDomainMapper.UI;
using Norraren.NHDomainMapper.Rendering.Renderers;
using Norraren.NHDomainMapper.ExtendedNodes;
using Norraren.NHDomainMapper.Persister;

namespace Norraren.NHDomainMapper.Forms
{
	/// <summary>
	/// Main editing window for one project: a checkbox tree of assemblies, namespaces, classes and
	/// members on the left, and on the right a task area showing the mapping element of the
	/// selected node.
	/// </summary>
	public class ProjectForm : Form
    {
        #region Constants

        /// <summary>
        /// Resolved against Application.StartupPath, both when launching the editor and when
        /// reading the connection string back.
        /// </summary>
        private const string UDL_FILENAME = "connectionstring.udl";
        /// <summary>
        /// Shown as the whole response of the reload-assemblies, refresh-schema and import
        /// handlers, which do nothing besides this message.
        /// </summary>
        private const string NOT_YET_IMPLEMENTED = "Not yet implemented.";

        #endregion

        #region Private Fields

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Node Tags carry the model objects (AssemblyDefinition, NamespaceDefinition,
        /// ClassDefinition, MemberDefinition), and the tree and menu handlers choose what to do by
        /// testing the Tag's type rather than the node's class.
        /// </summary>
        private System.Windows.Forms.TreeView ClassTreeView;
        /// <summary>
        /// Attached to ClassTreeView; its Opening handler hides every item and then shows only
        /// those that match the selected node's model type and mapped state.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem deleteNHibernateElementToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer;

        /// <summary>
        /// Panel1 holds the caption strip, fixed at 25 pixels tall; Panel2 is the task area that
        /// element editors draw into and that the selection and delete handlers clear.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitTaskbox;
        /// <summary>
        /// Passed with Panel2 into every ShowElement call so the element can set the heading;
        /// selecting an unmapped node blanks it.
        /// </summary>
        private SteepValley.Windows.Forms.XPCaption CaptionTaskboxArea;
        /// <summary>
        /// Node icons are picked by index into this list, including the ClassNode and MemberNode
        /// UNMAPPED_IMAGE values applied when a mapping is deleted.
        /// </summary>
        private System.Windows.Forms.ImageList imageList;

        /// <summary>
        /// Shown only for unmapped class or member nodes; each click attaches one element kind to
        /// the selected model.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem createClassToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createPropertyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createIdToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createVersionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createTimestampToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem createComponentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createManyToOneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createOneToOneToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem createCompositeIdToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createCompositeIdPropertyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createCollectionToolStripMenuItem;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem deleteNamespaceToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem databaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schemaViewerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assemblyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addAssembliesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPublicMembersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showProtectedMembersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPrivateMembersToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Its Checked value is the filter flag passed to TreeDomainFiller on every rebind; it
        /// starts out checked.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem showOnlyCheckedToolStripMenuItem;
        /// <summary>
        /// Its extension, default extension and filter are set on each Save As rather than at
        /// design time.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveProjectDialog;
        private System.Windows.Forms.OpenFileDialog openProjectDialog;
        private System.Windows.Forms.ToolStripMenuItem createConnectionudlFileToolStripMenuItem;
        /// <summary>
        /// Read only through FileNames after an OK result, and each listed path is loaded in turn.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openAssemblyFileDialog;
        private System.Windows.Forms.ToolStripMenuItem deleteAssemblyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshAssembliesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshDatabaseSchemaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wizardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectWizardToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem classPrimaryTableMapperToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fieldColumnMapperToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem createClassElementForAllClassesToolStripMenuItem;
		/// <summary>
		/// Its FileName is set to the project name each time a mapping file is created.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveMappingDialog;
        private System.Windows.Forms.ToolStripMenuItem mappingFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createToolStripMenuItem;

        /// <summary>
        /// Every form starts with an unsaved project named "New Project"; OpenProject replaces it
        /// with one loaded from disk.
        /// </summary>
        public ProjectDefinition Project = new ProjectDefinition("New Project");

        #endregion

        #region Windows Form Designer generated code


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // The container owns the context menu and image list created with it, so
                    // disposing it frees both.
                    components.Dispose();
                }
            }
            // The base call disposes the controls added to the form, including the tree and both
            // split containers.
            base.Dispose(disposing);
            
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectForm));
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createClassToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createPropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createIdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createTimestampToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createComponentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createManyToOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createOneToOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createCompositeIdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createCompositeIdPropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createCollectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteNHibernateElementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteAssemblyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteNamespaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClassTreeView = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assemblyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addAssembliesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshAssembliesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createConnectionudlFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schemaViewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshDatabaseSchemaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectWizardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.classPrimaryTableMapperToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fieldColumnMapperToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.createClassElementForAllClassesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showPublicMembersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showProtectedMembersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showPrivateMembersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.showOnlyCheckedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitTaskbox = new System.Windows.Forms.SplitContainer();
            this.CaptionTaskboxArea = new SteepValley.Windows.Forms.XPCaption();
            this.saveProjectDialog = new System.Windows.Forms.SaveFileDialog();
            this.openProjectDialog = new System.Windows.Forms.OpenFileDialog();
            this.openAssemblyFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveMappingDialog = new System.Windows.Forms.SaveFileDialog();
            this.mappingFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.splitTaskbox.Panel1.SuspendLayout();
            this.splitTaskbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createClassToolStripMenuItem,
            this.createPropertyToolStripMenuItem,
            this.createIdToolStripMenuItem,
            this.createVersionToolStripMenuItem,
            this.createTimestampToolStripMenuItem,
            this.createComponentToolStripMenuItem,
            this.createManyToOneToolStripMenuItem,
            this.createOneToOneToolStripMenuItem,
            this.createCompositeIdToolStripMenuItem,
            this.createCompositeIdPropertyToolStripMenuItem,
            this.createCollectionToolStripMenuItem,
            this.toolStripSeparator6,
            this.deleteNHibernateElementToolStripMenuItem,
            this.toolStripSeparator1,
            this.deleteAssemblyToolStripMenuItem,
            this.deleteNamespaceToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(231, 324);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // createClassToolStripMenuItem
            // 
            this.createClassToolStripMenuItem.Name = "createClassToolStripMenuItem";
            this.createClassToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.createClassToolStripMenuItem.Text = "Create Class";
            this.createClassToolStripMenuItem.Click += new System.EventHandler(this.createClassToolStripMenuItem_Click);
            // 
            // createPropertyToolStripMenuItem
            // 
            this.createPropertyToolStripMenuItem.Name = "createPropertyToolStripMenuItem";
            this.createPropertyToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.createPropertyToolStripMenuItem.Text = "Create Property";
            this.createPropertyToolStripMenuItem.Click += new System.EventHandler(this.createPropertyToolStripMenuItem_Click);
            // 
            // createIdToolStripMenuItem
            // 
            this.createIdToolStripMenuItem.Name = "createIdToolStripMenuItem";
            this.createIdToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.createIdToolStripMenuItem.Text = "Create Id";
            this.createIdToolStripMenuItem.Click += new System.EventHandler(this.createIdToolStripMenuItem_Click);
            // 
            // createVersionToolStripMenuItem
            // 
            this.createVersionToolStripMenuItem.Name = "createVersionToolStripMenuItem";
            this.createVersionToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.createVersionToolStripMenuItem.Text = "Create Version";
            this.createVersionToolStripMenuItem.Click += new System.EventHandler(this.createVersionMenuItem_Click);
            // 
            // createTimestampToolStripMenuItem
            // 
            this.createTimestampToolStripMenuItem.Name = "createTimestampToolStripMenuItem";
            this.createTimestampToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.createTimestampToolStripMenuItem.Text = "Create Timestamp";
            this.createTimestampToolStripMenuItem.Click += new System.EventHandler(this.createTimestampToolStripMenuItem_Click);
            // 
            // createComponentToolStripMenuItem
            // 
            this.createComponentToolStripMenuItem.Name = "createComponentToolStripMenuItem";
            this.createComponentToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.createComponentToolStripMenuItem.Text = "Create Component";
            this.createComponentToolStripMenuItem.Click += new System.EventHandler(this.createComponentMenuItem_Click);
            // 
            // createManyToOneToolStripMenuItem
            // 
            this.createManyToOneToolStripMenuItem.Name = "createManyToOneToolStripMenuItem";
            this.createManyToOneToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.createManyToOneToolStripMenuItem.Text = "Create Many to One";
            this.createManyToOneToolStripMenuItem.Click += new System.EventHandler(this.createManyToOneMenuItem_Click);
            // 
            // createOneToOneToolStripMenuItem
            // 
            this.createOneToOneToolStripMenuItem.Name = "createOneToOneToolStripMenuItem";
            this.createOneToOneToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.createOneToOneToolStripMenuItem.Text = "Create One to One";
            this.createOneToOneToolStripMenuItem.Click += new System.EventHandler(this.createOneToOneMenuItem_Click);
            // 
            // createCompositeIdToolStripMenuItem
            // 
            this.createCompositeIdToolStripMenuItem.Name = "createCompositeIdToolStripMenuItem";
            this.createCompositeIdToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.createCompositeIdToolStripMenuItem.Text = "Create Composite Id";
            this.createCompositeIdToolStripMenuItem.Click += new System.EventHandler(this.createCompositeIdMenuItem_Click);
            // 
            // createCompositeIdPropertyToolStripMenuItem
            // 
            this.createCompositeIdPropertyToolStripMenuItem.Name = "createCompositeIdPropertyToolStripMenuItem";
            this.createCompositeIdPropertyToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.createCompositeIdPropertyToolStripMenuItem.Text = "Create Composite Id Property";
            this.createCompositeIdPropertyToolStripMenuItem.Click += new System.EventHandler(this.createCompositeIdPropertyMenuItem_Click);
            // 
            // createCollectionToolStripMenuItem
            // 
            this.createCollectionToolStripMenuItem.Name = "createCollectionToolStripMenuItem";
            this.createCollectionToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.createCollectionToolStripMenuItem.Text = "Create Collection";
            this.createCollectionToolStripMenuItem.Click += new System.EventHandler(this.createCollectionMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(227, 6);
            // 
            // deleteNHibernateElementToolStripMenuItem
            // 
            this.deleteNHibernateElementToolStripMenuItem.Name = "deleteNHibernateElementToolStripMenuItem";
            this.deleteNHibernateElementToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.deleteNHibernateElementToolStripMenuItem.Text = "Delete NHibernate Element";
            this.deleteNHibernateElementToolStripMenuItem.Click += new System.EventHandler(this.deleteElementMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(227, 6);
            // 
            // deleteAssemblyToolStripMenuItem
            // 
            this.deleteAssemblyToolStripMenuItem.Name = "deleteAssemblyToolStripMenuItem";
            this.deleteAssemblyToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.deleteAssemblyToolStripMenuItem.Text = "Delete Assembly";
            this.deleteAssemblyToolStripMenuItem.Click += new System.EventHandler(this.deleteAssemblyToolStripMenuItem_Click);
            // 
            // deleteNamespaceToolStripMenuItem
            // 
            this.deleteNamespaceToolStripMenuItem.Name = "deleteNamespaceToolStripMenuItem";
            this.deleteNamespaceToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.deleteNamespaceToolStripMenuItem.Text = "Delete Namespace";
            this.deleteNamespaceToolStripMenuItem.Click += new System.EventHandler(this.deleteNamespaceMenuItem_Click);
            // 
            // ClassTreeView
            // 
            this.ClassTreeView.AllowDrop = true;
            this.ClassTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ClassTreeView.CheckBoxes = true;
            this.ClassTreeView.ContextMenuStrip = this.contextMenuStrip;
            this.ClassTreeView.ImageIndex = 8;
            this.ClassTreeView.ImageList = this.imageList;
            this.ClassTreeView.Location = new System.Drawing.Point(14, 27);
            this.ClassTreeView.Name = "ClassTreeView";
            this.ClassTreeView.SelectedImageIndex = 0;
            this.ClassTreeView.ShowNodeToolTips = true;
            this.ClassTreeView.Size = new System.Drawing.Size(541, 546);
            this.ClassTreeView.TabIndex = 54;
            this.ClassTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.ClassTreeView_AfterCheck);
            this.ClassTreeView.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.ClassTreeView_AfterCollapse);
            this.ClassTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ClassTreeView_AfterSelect);
            this.ClassTreeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.ClassTreeView_AfterExpand);
            this.ClassTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClassTreeView_MouseDown);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Star.gif");
            this.imageList.Images.SetKeyName(1, "Button01.gif");
            this.imageList.Images.SetKeyName(2, "Button02.gif");
            this.imageList.Images.SetKeyName(3, "Button03.gif");
            this.imageList.Images.SetKeyName(4, "Check01.gif");
            this.imageList.Images.SetKeyName(5, "Doc01.gif");
            this.imageList.Images.SetKeyName(6, "Doc02.gif");
            this.imageList.Images.SetKeyName(7, "Doc03.gif");
            this.imageList.Images.SetKeyName(8, "Doc04.gif");
            this.imageList.Images.SetKeyName(9, "Doc05.gif");
            this.imageList.Images.SetKeyName(10, "Doc06.gif");
            this.imageList.Images.SetKeyName(11, "Doc07.gif");
            this.imageList.Images.SetKeyName(12, "Doc08.gif");
            this.imageList.Images.SetKeyName(13, "Error01.gif");
            this.imageList.Images.SetKeyName(14, "FolderClose01.gif");
            this.imageList.Images.SetKeyName(15, "FolderClose02.gif");
            this.imageList.Images.SetKeyName(16, "FolderCopy.gif");
            this.imageList.Images.SetKeyName(17, "FolderOpen01.gif");
            this.imageList.Images.SetKeyName(18, "Gear01.gif");
            this.imageList.Images.SetKeyName(19, "General01.gif");
            this.imageList.Images.SetKeyName(20, "General02.gif");
            this.imageList.Images.SetKeyName(21, "Key01.gif");
            this.imageList.Images.SetKeyName(22, "Key02.gif");
            this.imageList.Images.SetKeyName(23, "Lock01.gif");
            this.imageList.Images.SetKeyName(24, "MultiDoc01.gif");
            this.imageList.Images.SetKeyName(25, "NotAllow01.gif");
            this.imageList.Images.SetKeyName(26, "On01.gif");
            this.imageList.Images.SetKeyName(27, "On02.gif");
            this.imageList.Images.SetKeyName(28, "Question01.gif");
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.AutoScroll = true;
            this.splitContainer.Panel1.Controls.Add(this.menuStrip);
            this.splitContainer.Panel1.Controls.Add(this.ClassTreeView);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.AutoScroll = true;
            this.splitContainer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Panel2.Controls.Add(this.splitTaskbox);
            this.splitContainer.Size = new System.Drawing.Size(911, 586);
            this.splitContainer.SplitterDistance = 571;
            this.splitContainer.TabIndex = 65;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.assemblyToolStripMenuItem,
            this.databaseToolStripMenuItem,
            this.wizardToolStripMenuItem,
            this.optionToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(569, 24);
            this.menuStrip.TabIndex = 68;
            this.menuStrip.Text = "Menu";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveMenuItem,
            this.saveAsMenuItem,
            this.toolStripSeparator4,
            this.mappingFilesToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Name = "saveMenuItem";
            this.saveMenuItem.Size = new System.Drawing.Size(200, 22);
            this.saveMenuItem.Text = "Save";
            this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
            // 
            // saveAsMenuItem
            // 
            this.saveAsMenuItem.Name = "saveAsMenuItem";
            this.saveAsMenuItem.Size = new System.Drawing.Size(200, 22);
            this.saveAsMenuItem.Text = "Save As...";
            this.saveAsMenuItem.Click += new System.EventHandler(this.saveAsMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(197, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // assemblyToolStripMenuItem
            // 
            this.assemblyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addAssembliesToolStripMenuItem,
            this.refreshAssembliesToolStripMenuItem});
            this.assemblyToolStripMenuItem.Name = "assemblyToolStripMenuItem";
            this.assemblyToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
            this.assemblyToolStripMenuItem.Text = "Assembly";
            // 
            // addAssembliesToolStripMenuItem
            // 
            this.addAssembliesToolStripMenuItem.Name = "addAssembliesToolStripMenuItem";
            this.addAssembliesToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.addAssembliesToolStripMenuItem.Text = "Add Assemblies...";
            this.addAssembliesToolStripMenuItem.Click += new System.EventHandler(this.addAssembliesMenuItem_Click);
            // 
            // refreshAssembliesToolStripMenuItem
            // 
            this.refreshAssembliesToolStripMenuItem.Name = "refreshAssembliesToolStripMenuItem";
            this.refreshAssembliesToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
            this.refreshAssembliesToolStripMenuItem.Text = "Reload Assemblies...";
            this.refreshAssembliesToolStripMenuItem.Click += new System.EventHandler(this.refreshAssembliesToolStripMenuItem_Click);
            // 
            // databaseToolStripMenuItem
            // 
            this.databaseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createConnectionudlFileToolStripMenuItem,
            this.schemaViewerToolStripMenuItem,
            this.refreshDatabaseSchemaToolStripMenuItem});
            this.databaseToolStripMenuItem.Name = "databaseToolStripMenuItem";
            this.databaseToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.databaseToolStripMenuItem.Text = "Database";
            // 
            // createConnectionudlFileToolStripMenuItem
            // 
            this.createConnectionudlFileToolStripMenuItem.Name = "createConnectionudlFileToolStripMenuItem";
            this.createConnectionudlFileToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.createConnectionudlFileToolStripMenuItem.Text = "Load Schema...";
            this.createConnectionudlFileToolStripMenuItem.Click += new System.EventHandler(this.createConnectionMenuItem_Click);
            // 
            // schemaViewerToolStripMenuItem
            // 
            this.schemaViewerToolStripMenuItem.Name = "schemaViewerToolStripMenuItem";
            this.schemaViewerToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.schemaViewerToolStripMenuItem.Text = "View Schema...";
            this.schemaViewerToolStripMenuItem.Click += new System.EventHandler(this.schemaViewerMenuItem_Click);
            // 
            // refreshDatabaseSchemaToolStripMenuItem
            // 
            this.refreshDatabaseSchemaToolStripMenuItem.Name = "refreshDatabaseSchemaToolStripMenuItem";
            this.refreshDatabaseSchemaToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.refreshDatabaseSchemaToolStripMenuItem.Text = "Refresh Schema...";
            this.refreshDatabaseSchemaToolStripMenuItem.Click += new System.EventHandler(this.refreshDatabaseSchemaToolStripMenuItem_Click);
            // 
            // wizardToolStripMenuItem
            // 
            this.wizardToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectWizardToolStripMenuItem,
            this.toolStripSeparator5,
            this.classPrimaryTableMapperToolStripMenuItem,
            this.fieldColumnMapperToolStripMenuItem,
            this.toolStripSeparator3,
            this.createClassElementForAllClassesToolStripMenuItem});
            this.wizardToolStripMenuItem.Name = "wizardToolStripMenuItem";
            this.wizardToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.wizardToolStripMenuItem.Text = "Wizards";
            // 
            // projectWizardToolStripMenuItem
            // 
            this.projectWizardToolStripMenuItem.Name = "projectWizardToolStripMenuItem";
            this.projectWizardToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.projectWizardToolStripMenuItem.Text = "Start Project Wizard...";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(266, 6);
            // 
            // classPrimaryTableMapperToolStripMenuItem
            // 
            this.classPrimaryTableMapperToolStripMenuItem.Name = "classPrimaryTableMapperToolStripMenuItem";
            this.classPrimaryTableMapperToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.classPrimaryTableMapperToolStripMenuItem.Text = "Classes/Primary Tables Mapper...";
            // 
            // fieldColumnMapperToolStripMenuItem
            // 
            this.fieldColumnMapperToolStripMenuItem.Name = "fieldColumnMapperToolStripMenuItem";
            this.fieldColumnMapperToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.fieldColumnMapperToolStripMenuItem.Text = "Fields/Columns Mapper...";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(266, 6);
            // 
            // createClassElementForAllClassesToolStripMenuItem
            // 
            this.createClassElementForAllClassesToolStripMenuItem.Name = "createClassElementForAllClassesToolStripMenuItem";
            this.createClassElementForAllClassesToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.createClassElementForAllClassesToolStripMenuItem.Text = "Create Class Element for All Classes...";
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showPublicMembersToolStripMenuItem,
            this.showProtectedMembersToolStripMenuItem,
            this.showPrivateMembersToolStripMenuItem,
            this.toolStripSeparator2,
            this.showOnlyCheckedToolStripMenuItem});
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.optionToolStripMenuItem.Text = "Option";
            // 
            // showPublicMembersToolStripMenuItem
            // 
            this.showPublicMembersToolStripMenuItem.Checked = true;
            this.showPublicMembersToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showPublicMembersToolStripMenuItem.Name = "showPublicMembersToolStripMenuItem";
            this.showPublicMembersToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showPublicMembersToolStripMenuItem.Text = "Show Public Members";
            // 
            // showProtectedMembersToolStripMenuItem
            // 
            this.showProtectedMembersToolStripMenuItem.Checked = true;
            this.showProtectedMembersToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showProtectedMembersToolStripMenuItem.Name = "showProtectedMembersToolStripMenuItem";
            this.showProtectedMembersToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showProtectedMembersToolStripMenuItem.Text = "Show Protected Members";
            // 
            // showPrivateMembersToolStripMenuItem
            // 
            this.showPrivateMembersToolStripMenuItem.Checked = true;
            this.showPrivateMembersToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showPrivateMembersToolStripMenuItem.Name = "showPrivateMembersToolStripMenuItem";
            this.showPrivateMembersToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showPrivateMembersToolStripMenuItem.Text = "Show Private Members";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(207, 6);
            // 
            // showOnlyCheckedToolStripMenuItem
            // 
            this.showOnlyCheckedToolStripMenuItem.Checked = true;
            this.showOnlyCheckedToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showOnlyCheckedToolStripMenuItem.Name = "showOnlyCheckedToolStripMenuItem";
            this.showOnlyCheckedToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.showOnlyCheckedToolStripMenuItem.Text = "Show only checked";
            this.showOnlyCheckedToolStripMenuItem.Click += new System.EventHandler(this.showOnlyCheckedMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(24, 20);
            this.helpToolStripMenuItem.Text = "?";
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Size = new System.Drawing.Size(107, 22);
            this.aboutMenuItem.Text = "About";
            // 
            // splitTaskbox
            // 
            this.splitTaskbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitTaskbox.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitTaskbox.Location = new System.Drawing.Point(0, 0);
            this.splitTaskbox.Name = "splitTaskbox";
            this.splitTaskbox.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitTaskbox.Panel1
            // 
            this.splitTaskbox.Panel1.Controls.Add(this.CaptionTaskboxArea);
            // 
            // splitTaskbox.Panel2
            // 
            this.splitTaskbox.Panel2.AutoScroll = true;
            this.splitTaskbox.Size = new System.Drawing.Size(334, 584);
            this.splitTaskbox.SplitterDistance = 25;
            this.splitTaskbox.TabIndex = 0;
            // 
            // CaptionTaskboxArea
            // 
            this.CaptionTaskboxArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CaptionTaskboxArea.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CaptionTaskboxArea.Location = new System.Drawing.Point(0, 0);
            this.CaptionTaskboxArea.Name = "CaptionTaskboxArea";
            this.CaptionTaskboxArea.Size = new System.Drawing.Size(334, 25);
            this.CaptionTaskboxArea.TabIndex = 0;
            this.CaptionTaskboxArea.Text = "{0} ({1})";
            // 
            // openAssemblyFileDialog
            // 
            this.openAssemblyFileDialog.SupportMultiDottedExtensions = true;
            // 
            // saveMappingDialog
            // 
            this.saveMappingDialog.DefaultExt = "hbm.xml";
            this.saveMappingDialog.Title = "Save generated mapping file";
            // 
            // mappingFilesToolStripMenuItem
            // 
            this.mappingFilesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previewToolStripMenuItem,
            this.createToolStripMenuItem});
            this.mappingFilesToolStripMenuItem.Name = "mappingFilesToolStripMenuItem";
            this.mappingFilesToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.mappingFilesToolStripMenuItem.Text = "Hbm.Xml Mapping files";
            // 
            // previewToolStripMenuItem
            // 
            this.previewToolStripMenuItem.Name = "previewToolStripMenuItem";
            this.previewToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.previewToolStripMenuItem.Text = "Preview...";
            this.previewToolStripMenuItem.Click += new System.EventHandler(this.previewToolStripMenuItem_Click);
            // 
            // createToolStripMenuItem
            // 
            this.createToolStripMenuItem.Name = "createToolStripMenuItem";
            this.createToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.createToolStripMenuItem.Text = "Create...";
            this.createToolStripMenuItem.Click += new System.EventHandler(this.createToolStripMenuItem_Click);
            // 
            // ProjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(911, 586);
            this.Controls.Add(this.splitContainer);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.Name = "ProjectForm";
            this.Text = "Project: {0}";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectForm_FormClosing);
            this.Load += new System.EventHandler(this.ProjectForm_Load);
            this.contextMenuStrip.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.splitTaskbox.Panel1.ResumeLayout(false);
            this.splitTaskbox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion


        #region This Form Events

        public ProjectForm()
        {
            // Field initializers such as the default Project have already run at this point, and
            // InitializeComponent wires every event handler used below.
            InitializeComponent();
        }

        private void ProjectForm_Load(object sender, EventArgs e)
        {
            // The designer's "Project: {0}" text is only a placeholder; the real title comes from
            // the project name here.
            Text = string.Format("Project: {0}", Project.Name);
            // The tree is filled from whatever Project holds at load time, which is the loaded
            // project if OpenProject was called before the form was shown.
            BindProject();
        }

        private void ProjectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No cancels the close. Answering Yes drops the reference to the project,
            // and nothing is saved here.
            if (MessageBox.Show(
                "Are you sure to close project?",
                "Closing Project",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question
                ) == DialogResult.Yes)
            {
                e.Cancel = false;
                // After a confirmed close, any code that reads Project gets null.
                this.Project = null;
            }
            else
            {
                // Cancelling keeps the form open with its unsaved edits.
                e.Cancel = true;
            }
        }

        #endregion


        #region Tree Events

        private void ClassTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The panel is cleared first, so unmapped or non-mappable nodes leave the task area
            // empty instead of showing the previous node's editor.
            splitTaskbox.Panel2.Controls.Clear();

            // A null Tag or a Tag of another type fails this test, so such nodes end with an empty
            // task area and an unchanged caption.
            if (!(e.Node.Tag is IMappable))
                return;

            IMappable mappable = (IMappable)e.Node.Tag;
            // An unmapped model has no element to show, so only the caption is reset.
            if (mappable.Mapped)
            {
                // The element fills the freshly cleared Panel2 with its editor and writes the
                // caption; the form adds no controls there itself.
                mappable.Element.ShowElement(
                    splitTaskbox.Panel2,
                    CaptionTaskboxArea,
                    this.Project
                    );
            }
            else
            {
                // Blanking the caption keeps the heading of a previously shown element from
                // lingering.
                CaptionTaskboxArea.Text = string.Empty;
            }
        }

        private void ClassTreeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // The model's Expanded flag follows the tree, so the stored state matches what the
            // user last saw.
            if (e.Node.Tag is IExpandable)
            {
                ((IExpandable)e.Node.Tag).Expanded = e.Node.IsExpanded;
            }
        }

        private void ClassTreeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Same sync as AfterCollapse; IsExpanded is read after the change, so it is true here.
            if (e.Node.Tag is IExpandable)
            {
                ((IExpandable)e.Node.Tag).Expanded = e.Node.IsExpanded;
            }
        }

        private void ClassTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // The model's Check flag mirrors the checkbox. The "Show only checked" option rebinds
            // the tree from these models.
            if (e.Node.Tag is IFlaggable)
            {
                ((IFlaggable)e.Node.Tag).Check = e.Node.Checked;
            }

            // Only checking spreads upward. Unchecking a child leaves its ancestors checked, so a
            // parent stays checked while any child was ever checked.
            if (e.Node.Parent != null && e.Node.Checked)
            {
                // e.Node.Checked is true on this path, so ParentNodeChecking always receives true.
                // Example: checking a member checks its class, namespace and assembly nodes in
                // turn.
                ParentNodeChecking(e.Node.Parent, e.Node.Checked);
            }
        }

        private void ParentNodeChecking(TreeNode node, bool check)
        {
            // Setting Checked raises AfterCheck for this node too, which updates its IFlaggable
            // model and climbs again. The direct recursion below repeats that climb, and each step
            // still ends at the root.
            node.Checked = check;

            // The climb stops at a root node, whose Parent is null, such as an assembly node.
            if (node.Parent != null)
            {
                ParentNodeChecking(node.Parent, check);
            }
        }

        private void ClassTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-click moves the selection to the node under the cursor, so the context menu
            // and its handlers act on that node. Over empty space this is null, and the Opening
            // handler then cancels the menu.
            if (e.Button == MouseButtons.Right)
                ClassTreeView.SelectedNode = ClassTreeView.GetNodeAt(e.X, e.Y);
        }

        #endregion


        #region Context Menu Events

        /// <summary>
        /// This context enables some right click context menu
        /// depending on the right click node's type.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (ClassTreeView.SelectedNode == null)
            {
                e.Cancel = true;
            }
            else
            {
                contextMenuStrip.Visible = true;
                // Captured once, so every visibility test below reads the Tag of this same node.
                TreeNode selNode = ClassTreeView.SelectedNode;

                // Every item is hidden first, then only the ones that fit the node's model type
                // are shown. A node whose Tag matches none of the types opens with nothing
                // visible.
                foreach (ToolStripItem item in contextMenuStrip.Items)
                    item.Visible = false;

                if (selNode.Tag is ClassDefinition)
                {
                    // Create and Delete are mutually exclusive: an element can be created only
                    // while the model is unmapped, and deleted only once it is mapped.
                    createClassToolStripMenuItem.Visible = !((ClassDefinition)selNode.Tag).Mapped;
                    // For example, an unmapped class shows only Create Class, and a mapped one
                    // shows only Delete NHibernate Element.
                    deleteNHibernateElementToolStripMenuItem.Visible = ((ClassDefinition)selNode.Tag).Mapped;
                }
                else if (selNode.Tag is MemberDefinition)
                {
                    // An unmapped member offers all ten create kinds at once, and the user picks
                    // the kind; a mapped member offers only Delete.
                    createCollectionToolStripMenuItem.Visible = !((MemberDefinition)selNode.Tag).Mapped;
                    createComponentToolStripMenuItem.Visible = !((MemberDefinition)selNode.Tag).Mapped;
                    createCompositeIdPropertyToolStripMenuItem.Visible = !((MemberDefinition)selNode.Tag).Mapped;
                    createCompositeIdToolStripMenuItem.Visible = !((MemberDefinition)selNode.Tag).Mapped;
                    createPropertyToolStripMenuItem.Visible = !((MemberDefinition)selNode.Tag).Mapped;
                    createVersionToolStripMenuItem.Visible = !((MemberDefinition)selNode.Tag).Mapped;
                    createTimestampToolStripMenuItem.Visible = !((MemberDefinition)selNode.Tag).Mapped;
                    createManyToOneToolStripMenuItem.Visible = !((MemberDefinition)selNode.Tag).Mapped;
                    createOneToOneToolStripMenuItem.Visible = !((MemberDefinition)selNode.Tag).Mapped;
                    deleteNHibernateElementToolStripMenuItem.Visible = ((MemberDefinition)selNode.Tag).Mapped;
                    createIdToolStripMenuItem.Visible = !((MemberDefinition)selNode.Tag).Mapped;
                }
                else if (selNode.Tag is NamespaceDefinition)
                {
                    // Namespace and assembly nodes get their delete item whatever is mapped below
                    // them, and the separators stay hidden.
                    deleteNamespaceToolStripMenuItem.Visible = true;
                }
                else if (selNode.Tag is AssemblyDefinition)
                {
                    deleteAssemblyToolStripMenuItem.Visible = true;
                }
            }
        }

        private void deleteElementMenuItem_Click(object sender, EventArgs e)
        {
            // This is the node that the right-click selected in ClassTreeView_MouseDown.
            TreeNode selected = ClassTreeView.SelectedNode;
            if (!(selected.Tag is IMappable))
                return;

            IMappable mappable = (IMappable)selected.Tag;
            // Dropping the element and clearing the flag makes the Opening handler offer the
            // create items again the next time it opens.
            mappable.Element = null;
            mappable.Mapped = false;
            
            if (selected.Tag is ClassDefinition)
            {
                // A class goes back to looking like it did before it was mapped.
                selected.SelectedImageIndex = ClassNode.UNMAPPED_IMAGE;
                selected.ImageIndex = ClassNode.UNMAPPED_IMAGE;
            }
            else if (selected.Tag is MemberDefinition)
            {
                MemberDefinition member = (MemberDefinition)selected.Tag;
                selected.SelectedImageIndex = MemberNode.UNMAPPED_IMAGE;
                selected.ImageIndex = MemberNode.UNMAPPED_IMAGE;
                // Properties and child nodes are cleared because component and composite id
                // mappings add sub-members under the member.
                member.Properties.Clear();
                // The removed child nodes and the cleared Properties list are rebuilt only if a
                // component or composite id is created again, through AddSubMembers.
                selected.Nodes.Clear();
            }

            // Set for every IMappable node, including one that is neither a class nor a member.
            selected.ForeColor = Color.Gray;
            // The removed element's editor is taken down, and the caption keeps its last text.
            splitTaskbox.Panel2.Controls.Clear();
        }

        private void deleteAssemblyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selected = ClassTreeView.SelectedNode;
            if (selected.Tag is AssemblyDefinition)
            {
                AssemblyDefinition assDef = (AssemblyDefinition)selected.Tag;
                // The assembly is removed from the project by name, and then its node is taken out
                // of the tree.
                Project.RemoveAssembly(assDef.Name);
                // Remove takes the node's whole subtree of namespaces, classes and members with
                // it.
                selected.Remove();
            }
        }

        private void deleteNamespaceMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selected = ClassTreeView.SelectedNode;
            if (selected.Tag is NamespaceDefinition)
            {
                NamespaceDefinition nameDef = (NamespaceDefinition)selected.Tag;
                // The namespace is removed through its owning assembly, by name.
                nameDef.ParentAssemblyDefinition.RemoveNamespace(nameDef.Name);
                // Only this namespace's node leaves the tree; the assembly node above it stays.
                selected.Remove();
            }
        }

        /// <summary>
        /// The create handlers cast Tag without checking, because the Opening handler shows each
        /// create item only for the matching model type. The order matters: mark mapped, attach the
        /// element, swap in a node class that renders the mapped state, then show the element's
        /// editor.
        /// </summary>
        private void createClassToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selected = ClassTreeView.SelectedNode;
            ClassDefinition classDef = (ClassDefinition)selected.Tag;
            classDef.Mapped = true;
            // Each create handler names the new element after the model it maps, here the class
            // name.
            classDef.Element = new ClassElement(classDef.Name);
            ClassNode newNode = new ClassNode(classDef);
            // replaceNode moves the old node's children across and selects the new node, which
            // raises AfterSelect while the model is already mapped.
            replaceNode(this.ClassTreeView, selected, newNode);
            classDef.Element.ShowElement(this.splitTaskbox.Panel2, this.CaptionTaskboxArea, Project);
        }

        private void createPropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selected = ClassTreeView.SelectedNode;
            MemberDefinition memberDef = (MemberDefinition)selected.Tag;
            memberDef.Mapped = true;
            // The handlers from here on differ only in the element type they construct; each
            // builds a MemberNode from the same definition.
            memberDef.Element = new PropertyElement(memberDef.Name);
            MemberNode newNode = new MemberNode(memberDef);
            replaceNode(this.ClassTreeView, selected, newNode);
            memberDef.Element.ShowElement(this.splitTaskbox.Panel2, this.CaptionTaskboxArea, Project);
        }

        private void createIdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selected = ClassTreeView.SelectedNode;
            MemberDefinition memberDef = (MemberDefinition)selected.Tag;
            memberDef.Mapped = true;
            memberDef.Element = new IdElement(memberDef.Name);
            MemberNode newNode = new MemberNode(memberDef);
            replaceNode(this.ClassTreeView, selected, newNode);
            memberDef.Element.ShowElement(this.splitTaskbox.Panel2, this.CaptionTaskboxArea, Project);
        }

        private void createVersionMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selected = ClassTreeView.SelectedNode;
            MemberDefinition memberDef = (MemberDefinition)selected.Tag;
            memberDef.Mapped = true;
            memberDef.Element = new VersionElement(memberDef.Name);
            MemberNode newNode = new MemberNode(memberDef);
            replaceNode(this.ClassTreeView, selected, newNode);
            memberDef.Element.ShowElement(splitTaskbox.Panel2, this.CaptionTaskboxArea, Project);
        }

        private void createComponentMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selected = ClassTreeView.SelectedNode;
            MemberDefinition memberDef = (MemberDefinition)selected.Tag;
            memberDef.Mapped = true;
            memberDef.Element = new ComponentElement(memberDef.Name);
            MemberNode newNode = new MemberNode(memberDef);
            replaceNode(this.ClassTreeView, selected, newNode);
            memberDef.Element.ShowElement(this.splitTaskbox.Panel2, this.CaptionTaskboxArea, Project);
            // Sub-members are built only after the component element exists, and their nodes go
            // under the new node. Deleting the element clears both again.
            memberDef.AddSubMembers();
            // MemberProperties fills newNode from the Properties list that AddSubMembers has just
            // built.
            TreeDomainFiller.MemberProperties(memberDef.Properties, newNode);
        }

        private void createCompositeIdMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selected = ClassTreeView.SelectedNode;
            MemberDefinition memberDef = (MemberDefinition)selected.Tag;
            memberDef.Mapped = true;
            memberDef.Element = new CompositeIdElement(memberDef.Name);
            MemberNode newNode = new MemberNode(memberDef);
            replaceNode(this.ClassTreeView, selected, newNode);
            memberDef.Element.ShowElement(this.splitTaskbox.Panel2, this.CaptionTaskboxArea, Project);
            memberDef.AddSubMembers();
            // As with components, the sub-members exist only while the composite id element does.
            TreeDomainFiller.MemberProperties(memberDef.Properties, newNode);
        }

        private void createManyToOneMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selected = ClassTreeView.SelectedNode;
            MemberDefinition memberDef = (MemberDefinition)selected.Tag;
            memberDef.Mapped = true;
            memberDef.Element = new ManyToOneElement(memberDef.Name);
            MemberNode newNode = new MemberNode(memberDef);
            replaceNode(this.ClassTreeView, selected, newNode);
            memberDef.Element.ShowElement(this.splitTaskbox.Panel2, this.CaptionTaskboxArea, Project);
        }

        private void createOneToOneMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selected = ClassTreeView.SelectedNode;
            MemberDefinition memberDef = (MemberDefinition)selected.Tag;
            memberDef.Mapped = true;
            memberDef.Element = new OneToOneElement(memberDef.Name);
            MemberNode newNode = new MemberNode(memberDef);
            replaceNode(this.ClassTreeView, selected, newNode);
            memberDef.Element.ShowElement(this.splitTaskbox.Panel2, this.CaptionTaskboxArea, Project);
        }

        private void createCompositeIdPropertyMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selected = ClassTreeView.SelectedNode;
            MemberDefinition memberDef = (MemberDefinition)selected.Tag;
            memberDef.Mapped = true;
            memberDef.Element = new CompositeIdPropertyElement(memberDef.Name);
            MemberNode newNode = new MemberNode(memberDef);
            replaceNode(this.ClassTreeView, selected, newNode);
            memberDef.Element.ShowElement(this.splitTaskbox.Panel2, this.CaptionTaskboxArea, Project);
        }

        private void createCollectionMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selected = ClassTreeView.SelectedNode;
            MemberDefinition memberDef = (MemberDefinition)selected.Tag;
            memberDef.Mapped = true;
            memberDef.Element = new OneToManyCollectionElement(memberDef.Name);
            MemberNode newNode = new MemberNode(memberDef);
            replaceNode(this.ClassTreeView, selected, newNode);
            memberDef.Element.ShowElement(this.splitTaskbox.Panel2, this.CaptionTaskboxArea, Project);
        }

        private void createTimestampToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selected = ClassTreeView.SelectedNode;
            MemberDefinition memberDef = (MemberDefinition)selected.Tag;
            memberDef.Mapped = true;
            memberDef.Element = new TimestampElement(memberDef.Name);
            MemberNode newNode = new MemberNode(memberDef);
            replaceNode(this.ClassTreeView, selected, newNode);
            memberDef.Element.ShowElement(this.splitTaskbox.Panel2, this.CaptionTaskboxArea, Project);
        }


        /// <summary>
        /// Interchange a node for another
        /// </summary>
        private void replaceNode(TreeView treeView, TreeNode oldNode, TreeNode newNode)
        {
            // This overload moves the old node's children to the new one, which is what every
            // create handler relies on.
            replaceNode(treeView, oldNode, newNode, true);
        }

        /// <summary>
        /// Interchange a node for another
        /// </summary>
        private void replaceNode(TreeView treeView, TreeNode oldNode, TreeNode newNode, bool copyChildNodes)
        {
            // oldNode must have a parent; the same index is reused so the new node keeps its place
            // among its siblings.
            TreeNode parent = oldNode.Parent;
            // The index is read before removal. For example, a node at index 2 is removed and the
            // new node is inserted at 2, so siblings at 0, 1 and 3 onward keep their order.
            int index = oldNode.Index;
            // Removal comes first so that the insert index still points at the vacated slot.
            parent.Nodes.RemoveAt(index);
            parent.Nodes.Insert(index, newNode);
            // Children are moved, not cloned: adding a TreeNode to another collection takes it out
            // of the old one.
            if (copyChildNodes)
            {
                foreach (TreeNode childNode in oldNode.Nodes)
                {
                    newNode.Nodes.Add(childNode);
                }
            }
            // Setting SelectedNode raises AfterSelect for the new node. The create handlers set
            // Mapped and Element before calling this, so the task area already sees a mapped node
            // at that point.
            treeView.SelectedNode = newNode;
        }

        #endregion
        

        #region Menubar Actions

        private void addAssembliesMenuItem_Click(object sender, EventArgs e)
        {
            // A cancelled dialog adds nothing, though FileNames still holds the last choice. Blank
            // entries are skipped, and every listed file is loaded and added before the tree is
            // rebuilt once.
            string[] filenames = openAssemblyFileDialog.ShowDialog() == DialogResult.OK ? openAssemblyFileDialog.FileNames : new string[0];

            // Paths are handled in the dialog's order; the empty array from a cancelled dialog
            // skips the loop and goes straight to the rebind.
            foreach (string filename in filenames)
            {
                // For example, an entry made only of spaces trims to empty and is skipped without
                // a load attempt.
                if (filename.Trim() == string.Empty)
                    continue;

                // LoadFile loads each path into the current AppDomain, where it stays loaded after
                // the assembly is removed from the project. A file that cannot be loaded is reported
                // and skipped, and the other files are still added.
                try
                {
                    // LoadFile needs an absolute path, and a file that is not a managed assembly
                    // throws, which the catch reports.
                    Assembly asm = Assembly.LoadFile(filename);
                    // The file path is stored in the project together with the loaded assembly.
                    this.Project.AddAssembly(asm, filename);
                }
                catch (Exception ex)
                {
                    // ex.ToString includes the exception type, message and stack trace.
                    MessageBox.Show(ex.ToString());
                }
            }

            // The whole tree is rebuilt from the project, not just the new assemblies.
            BindProject();
        }

        private void refreshAssembliesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(NOT_YET_IMPLEMENTED);
        }

        /// <summary>
        /// Shows the table viewer
        /// </summary>
        private void schemaViewerMenuItem_Click(object sender, EventArgs e)
        {
            // A new viewer is built on each click over the same Project object, so several can be
            // open at once.
            Form schemaViewer = new DatabaseViewer(this.Project);
            // The viewer shares this form's MDI parent, so it opens as a sibling window rather
            // than a child of this form.
            schemaViewer.MdiParent = this.MdiParent;
            // Show is non-modal, so this form stays usable while the viewer is open.
            schemaViewer.Show();
        }

        private void refreshDatabaseSchemaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(NOT_YET_IMPLEMENTED);
        }

        private void importMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(NOT_YET_IMPLEMENTED);
        }

        private void saveMenuItem_Click(object sender, EventArgs e)
        {
            // Both branches run inside this try; Save As also has its own catch, so failures from
            // its path are reported there first.
            try
            {
                // A project that was never saved has no file yet, so Save falls through to Save As
                // to ask for one.
                if (Project.IsNew)
                {
                    // The same sender and arguments are passed on, and Save As then asks for the
                    // file.
                    saveAsMenuItem_Click(sender, e);
                }
                else
                {
                    // Save takes only the project, so the target location is decided by the
                    // project and the persister, not by this form.
                    ProjectPersister.Save(Project);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in full, stack trace included, and the form stays open with the
                // project unchanged in memory.
                MessageBox.Show(ex.ToString());
            }
        }

        private void saveAsMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // These settings are applied before every Save As. With AddExtension and
                // DefaultExt set, a name typed without an extension gets ".map" added, so "orders"
                // becomes "orders.map".
                saveProjectDialog.AddExtension = true;
                saveProjectDialog.DefaultExt = "map";
                saveProjectDialog.Filter = "Project Mapping File (*.map)|*.map|All files (*.*)|*.*";
                // A cancelled dialog keeps the last FileName, so it counts as no file chosen.
                string filename = saveProjectDialog.ShowDialog() == DialogResult.OK ? saveProjectDialog.FileName : string.Empty;

                // A blank name means no file was chosen, and nothing is written.
                if (filename.Trim() != string.Empty)
                {
                    // SaveAs receives the project and the chosen path together.
                    ProjectPersister.SaveAs(Project, filename);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so exiting also asks the confirmation question.
            this.Close();
        }

        private void showOnlyCheckedMenuItem_Click(object sender, EventArgs e)
        {
            // The item does not toggle itself on click, so the flag is flipped here; it starts out
            // checked. The tree is then rebuilt with the new filter.
            this.showOnlyCheckedToolStripMenuItem.Checked = !showOnlyCheckedToolStripMenuItem.Checked;
            // The rebind builds the tree from the models' Check flags, which AfterCheck keeps in
            // step with the checkboxes.
            BindProject();
        }

        /// <summary>
        /// Load schema from database
        /// </summary>
        private void createConnectionMenuItem_Click(object sender, EventArgs e)
        {
            // Everything from clearing the string to opening the viewer sits in one try, so a
            // failure stops the sequence at the step where it happened.
            try
            {
                // The old connection string is cleared before the UDL editor opens. The UDL file lives
                // in the application's startup folder and is opened through the shell.
                this.Project.Database.ConnectionString = string.Empty;
                // Process.Start on a document path opens it with the program the shell associates
                // with its extension; WaitForExit watches the Process it returns.
                Process udl = Process.Start(Application.StartupPath + @"\" + UDL_FILENAME);
                // This blocks the UI thread until the editor closes, because the file must hold the
                // saved connection before it is read back.
                udl.WaitForExit();

                // The same startup-folder path is built again, so the file read here is the one
                // the editor just closed.
                string udlContent = OleDbDatabaseProvider.GetConnectionStringFromUDL(Application.StartupPath + @"\" + UDL_FILENAME);
                // The provider is constructed on the connection string just read, and GetTables
                // queries through it.
                OleDbDatabaseProvider oledbProvider = new OleDbDatabaseProvider(udlContent);
                // The table list is replaced wholesale with what the OLE DB provider returns, and the
                // connection string it was read with is kept in the project. The viewer then opens so
                // the loaded schema can be checked.
                Project.Database.Tables = oledbProvider.GetTables();
                // The string is stored only after GetTables succeeds; if anything throws earlier,
                // it stays empty as set above.
                Project.Database.ConnectionString = udlContent;

                // Reuses the viewer handler, so a new DatabaseViewer opens on the updated project.
                schemaViewerMenuItem_Click(sender, e);
            }
            catch (Exception ex)
            {
                // A connection that cannot be read is shown in full, and the table list stays as it was.
                MessageBox.Show(ex.ToString());
            }
        }

        #endregion

        #region private void BindProject() --- Project Loading

        /// <summary>
        /// Project Loading
        /// </summary>
        /// <param name="projectFilename">
        /// Path to the project file.
        /// </param>
        public void OpenProject(string projectFilename)
        {
            // On a blank filename the current project stays loaded, but the title and tree are
            // still refreshed from it.
            if (projectFilename.Trim() != string.Empty)
            {
                // A new persister is created for each load, while saving calls ProjectPersister's
                // static Save and SaveAs.
                ProjectPersister persister = new ProjectPersister();
                // Load returns a new ProjectDefinition, and the previous project is dropped
                // without being saved.
                Project = persister.Load(projectFilename);
            }
            else
            {
                // A blank name only shows this message; the method goes on with the current
                // project.
                MessageBox.Show("Bad filename.");
            }

            // The title is set again because the loaded project replaces the one named in
            // ProjectForm_Load.
            this.Text = string.Format("Project: {0}", Project.Name);

            BindProject();
        }


        /// <summary>
        /// Project Binding
        /// </summary>
        private void BindProject()
        {
            // The whole tree is refilled from the project, and the checked-only flag decides which
            // nodes appear.
            TreeDomainFiller.Project(this.Project, this.ClassTreeView, this.showOnlyCheckedToolStripMenuItem.Checked);
        }

        #endregion

        private void previewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A renderer is built on each click, so the preview reflects the project's state at
            // that moment.
            ProjectRenderer renderer = new ProjectRenderer(this.Project);

            PreviewForm previewForm = new PreviewForm();
            // The XML is rendered in full before the form is shown.
            previewForm.MappingText = renderer.GetXml();
            // Like the schema viewer, the preview opens as a sibling MDI window, and several
            // previews can be open at once.
            previewForm.MdiParent = this.MdiParent;
            previewForm.Show();
        }

        private void createToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The project name is suggested as the file name, and the dialog adds its default
            // "hbm.xml" extension.
            saveMappingDialog.FileName = Project.Name;
            // Cancelling writes no file and shows no message.
            if (saveMappingDialog.ShowDialog() == DialogResult.OK)
            {
                // A fresh renderer produces the same XML that Preview would show for the current
                // project.
                ProjectRenderer renderer = new ProjectRenderer(this.Project);

                // StreamWriter replaces any existing file at the chosen path and writes UTF-8 by
                // default.
                using (StreamWriter sw = new StreamWriter(saveMappingDialog.FileName))
                {
                    // The whole mapping document is written in one call, as a single string.
                    sw.Write(renderer.GetXml());
                }

                // Reached only after the using block has closed the file.
                MessageBox.Show("NHibernate mapping file succesfully generated and saved.");
            }
        }
    }
}
