namespace GalriLin
{
    partial class ConfigurationForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationForm));
            this.lblHistoryPath = new System.Windows.Forms.Label();
            this.tbHistoryPath = new System.Windows.Forms.TextBox();
            this.btBrowse = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHistoryPath
            // 
            resources.ApplyResources(this.lblHistoryPath, "lblHistoryPath");
            this.lblHistoryPath.Name = "lblHistoryPath";
            // 
            // tbHistoryPath
            // 
            resources.ApplyResources(this.tbHistoryPath, "tbHistoryPath");
            this.tbHistoryPath.Name = "tbHistoryPath";
            // 
            // btBrowse
            // 
            resources.ApplyResources(this.btBrowse, "btBrowse");
            this.btBrowse.Click += new System.EventHandler(this.btBrowse_Click);
            this.btBrowse.Name = "btBrowse";
            // 
            // btOK
            // 
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            this.btOK.Name = "btOK";
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            // 
            // ConfigurationForm
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblHistoryPath);
            this.Controls.Add(this.tbHistoryPath);
            this.Controls.Add(this.btBrowse);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblHistoryPath;
        private System.Windows.Forms.TextBox tbHistoryPath;
        private System.Windows.Forms.Button btBrowse;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
    }
}
