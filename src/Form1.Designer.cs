namespace GalriLin
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.ListViewHistFiles = new System.Windows.Forms.ListView();
            this.PartnerScreenName = new System.Windows.Forms.ColumnHeader();
            this.PartnerEmail = new System.Windows.Forms.ColumnHeader();
            this.Start = new System.Windows.Forms.ColumnHeader();
            this.End = new System.Windows.Forms.ColumnHeader();
            this.MyScreenName = new System.Windows.Forms.ColumnHeader();
            this.MyEmail = new System.Windows.Forms.ColumnHeader();
            this.MyCertNumber = new System.Windows.Forms.ColumnHeader();
            this.MyCertName = new System.Windows.Forms.ColumnHeader();
            this.histFilesContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.imlHistoryList = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cbAccounts = new System.Windows.Forms.ToolStripComboBox();
            this.btAdvFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btView = new System.Windows.Forms.ToolStripButton();
            this.btDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btSearch = new System.Windows.Forms.ToolStripSplitButton();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findNextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btConfig = new System.Windows.Forms.ToolStripButton();
            this.btHelp = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.backgroundFileCollector = new System.ComponentModel.BackgroundWorker();
            this.backgroundDecryptor = new System.ComponentModel.BackgroundWorker();
            this.backgroundSearcher = new System.ComponentModel.BackgroundWorker();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbPartner = new System.Windows.Forms.TextBox();
            this.tbMe = new System.Windows.Forms.TextBox();
            this.linkPartnerCert = new System.Windows.Forms.LinkLabel();
            this.linkMyCert = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListViewHistFiles
            // 
            resources.ApplyResources(this.ListViewHistFiles, "ListViewHistFiles");
            this.ListViewHistFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.PartnerScreenName,
            this.PartnerEmail,
            this.Start,
            this.End,
            this.MyScreenName,
            this.MyEmail,
            this.MyCertNumber,
            this.MyCertName});
            this.ListViewHistFiles.ContextMenuStrip = this.histFilesContextMenu;
            this.ListViewHistFiles.FullRowSelect = true;
            this.ListViewHistFiles.HideSelection = false;
            this.ListViewHistFiles.Name = "ListViewHistFiles";
            this.ListViewHistFiles.ShowItemToolTips = true;
            this.ListViewHistFiles.SmallImageList = this.imlHistoryList;
            this.ListViewHistFiles.UseCompatibleStateImageBehavior = false;
            this.ListViewHistFiles.View = System.Windows.Forms.View.Details;
            this.ListViewHistFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListViewHistFiles_MouseDoubleClick);
            this.ListViewHistFiles.SelectedIndexChanged += new System.EventHandler(this.ListViewHistFiles_SelectedIndexChanged);
            this.ListViewHistFiles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListViewHistFiles_ColumnClick);
            this.ListViewHistFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListViewHistFiles_KeyDown);
            // 
            // PartnerScreenName
            // 
            resources.ApplyResources(this.PartnerScreenName, "PartnerScreenName");
            // 
            // PartnerEmail
            // 
            resources.ApplyResources(this.PartnerEmail, "PartnerEmail");
            // 
            // Start
            // 
            resources.ApplyResources(this.Start, "Start");
            // 
            // End
            // 
            resources.ApplyResources(this.End, "End");
            // 
            // MyScreenName
            // 
            resources.ApplyResources(this.MyScreenName, "MyScreenName");
            // 
            // MyEmail
            // 
            resources.ApplyResources(this.MyEmail, "MyEmail");
            // 
            // MyCertNumber
            // 
            resources.ApplyResources(this.MyCertNumber, "MyCertNumber");
            // 
            // MyCertName
            // 
            resources.ApplyResources(this.MyCertName, "MyCertName");
            // 
            // histFilesContextMenu
            // 
            this.histFilesContextMenu.Name = "contextMenuStrip1";
            resources.ApplyResources(this.histFilesContextMenu, "histFilesContextMenu");
            this.histFilesContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.histFilesContextMenu_Opening);
            // 
            // imlHistoryList
            // 
            this.imlHistoryList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlHistoryList.ImageStream")));
            this.imlHistoryList.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imlHistoryList.Images.SetKeyName(0, "histencr.bmp");
            this.imlHistoryList.Images.SetKeyName(1, "histopen.bmp");
            this.imlHistoryList.Images.SetKeyName(2, "histdecr.bmp");
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.cbAccounts,
            this.btAdvFilter,
            this.toolStripSeparator1,
            this.btView,
            this.btDelete,
            this.toolStripSeparator2,
            this.btSearch,
            this.btConfig,
            this.btHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // cbAccounts
            // 
            this.cbAccounts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccounts.Items.AddRange(new object[] {
            resources.GetString("cbAccounts.Items")});
            this.cbAccounts.Name = "cbAccounts";
            resources.ApplyResources(this.cbAccounts, "cbAccounts");
            this.cbAccounts.SelectedIndexChanged += new System.EventHandler(this.cbAccounts_SelectedIndexChanged);
            // 
            // btAdvFilter
            // 
            this.btAdvFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btAdvFilter, "btAdvFilter");
            this.btAdvFilter.Name = "btAdvFilter";
            this.btAdvFilter.Click += new System.EventHandler(this.btAdvFilter_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // btView
            // 
            resources.ApplyResources(this.btView, "btView");
            this.btView.Name = "btView";
            this.btView.Click += new System.EventHandler(this.View_Click);
            // 
            // btDelete
            // 
            resources.ApplyResources(this.btDelete, "btDelete");
            this.btDelete.Name = "btDelete";
            this.btDelete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // btSearch
            // 
            this.btSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btSearch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findToolStripMenuItem,
            this.findNextToolStripMenuItem});
            resources.ApplyResources(this.btSearch, "btSearch");
            this.btSearch.Name = "btSearch";
            this.btSearch.ButtonClick += new System.EventHandler(this.btSearch_Click);
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            resources.ApplyResources(this.findToolStripMenuItem, "findToolStripMenuItem");
            this.findToolStripMenuItem.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // findNextToolStripMenuItem
            // 
            resources.ApplyResources(this.findNextToolStripMenuItem, "findNextToolStripMenuItem");
            this.findNextToolStripMenuItem.Name = "findNextToolStripMenuItem";
            this.findNextToolStripMenuItem.Click += new System.EventHandler(this.findNextToolStripMenuItem_Click);
            // 
            // btConfig
            // 
            this.btConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btConfig, "btConfig");
            this.btConfig.Name = "btConfig";
            this.btConfig.Click += new System.EventHandler(this.Configuration_Click);
            // 
            // btHelp
            // 
            this.btHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btHelp, "btHelp");
            this.btHelp.Name = "btHelp";
            this.btHelp.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btHelp.Click += new System.EventHandler(this.Help_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            resources.ApplyResources(this.toolStripProgressBar1, "toolStripProgressBar1");
            this.toolStripProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // backgroundFileCollector
            // 
            this.backgroundFileCollector.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundFileCollector_DoWork);
            this.backgroundFileCollector.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundFileCollector_RunWorkerCompleted);
            // 
            // backgroundDecryptor
            // 
            this.backgroundDecryptor.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundDecryptor_DoWork);
            this.backgroundDecryptor.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundDecryptor_RunWorkerCompleted);
            // 
            // backgroundSearcher
            // 
            this.backgroundSearcher.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundSearcher_DoWork);
            this.backgroundSearcher.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundSearcher_RunWorkerCompleted);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbPartner, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbMe, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.linkPartnerCert, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.linkMyCert, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label2.Name = "label2";
            // 
            // tbPartner
            // 
            this.tbPartner.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.tbPartner, "tbPartner");
            this.tbPartner.Name = "tbPartner";
            this.tbPartner.ReadOnly = true;
            this.tbPartner.TabStop = false;
            // 
            // tbMe
            // 
            this.tbMe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.tbMe, "tbMe");
            this.tbMe.Name = "tbMe";
            this.tbMe.ReadOnly = true;
            this.tbMe.TabStop = false;
            // 
            // linkPartnerCert
            // 
            resources.ApplyResources(this.linkPartnerCert, "linkPartnerCert");
            this.linkPartnerCert.Name = "linkPartnerCert";
            this.linkPartnerCert.TabStop = true;
            this.linkPartnerCert.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPartnerCert_LinkClicked);
            // 
            // linkMyCert
            // 
            resources.ApplyResources(this.linkMyCert, "linkMyCert");
            this.linkMyCert.Name = "linkMyCert";
            this.linkMyCert.TabStop = true;
            this.linkMyCert.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMyCert_LinkClicked);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.tableLayoutPanel1.SetColumnSpan(this.label3, 3);
            this.label3.Name = "label3";
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.ListViewHistFiles);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView ListViewHistFiles;
        private System.Windows.Forms.ColumnHeader Start;
        private System.Windows.Forms.ColumnHeader End;
        private System.Windows.Forms.ColumnHeader PartnerScreenName;
        private System.Windows.Forms.ImageList imlHistoryList;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox cbAccounts;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btView;
        private System.Windows.Forms.ToolStripButton btDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btConfig;
        private System.Windows.Forms.ToolStripButton btHelp;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.ComponentModel.BackgroundWorker backgroundFileCollector;
        private System.ComponentModel.BackgroundWorker backgroundDecryptor;
        private System.ComponentModel.BackgroundWorker backgroundSearcher;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbPartner;
        private System.Windows.Forms.TextBox tbMe;
        private System.Windows.Forms.LinkLabel linkPartnerCert;
        private System.Windows.Forms.LinkLabel linkMyCert;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripSplitButton btSearch;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findNextToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip histFilesContextMenu;
        private System.Windows.Forms.ColumnHeader MyScreenName;
        private System.Windows.Forms.ColumnHeader MyCertName;
        private System.Windows.Forms.ColumnHeader MyCertNumber;
        private System.Windows.Forms.ColumnHeader PartnerEmail;
        private System.Windows.Forms.ColumnHeader MyEmail;
        private System.Windows.Forms.ToolStripButton btAdvFilter;
    }
}
