namespace GalriLin
{
    partial class AdvFilterForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvFilterForm));
            this.cbApplyFilter = new System.Windows.Forms.CheckBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpMin = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpMax = new System.Windows.Forms.DateTimePicker();
            this.lblHistoryPath = new System.Windows.Forms.Label();
            this.tbHistoryPath = new System.Windows.Forms.TextBox();
            this.btBrowse = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbApplyFilter
            // 
            resources.ApplyResources(this.cbApplyFilter, "cbApplyFilter");
            this.cbApplyFilter.Name = "cbApplyFilter";
            // 
            // lblFrom
            // 
            resources.ApplyResources(this.lblFrom, "lblFrom");
            this.lblFrom.Name = "lblFrom";
            // 
            // dtpMin
            // 
            resources.ApplyResources(this.dtpMin, "dtpMin");
            this.dtpMin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpMin.Name = "dtpMin";
            // 
            // lblTo
            // 
            resources.ApplyResources(this.lblTo, "lblTo");
            this.lblTo.Name = "lblTo";
            // 
            // dtpMax
            // 
            resources.ApplyResources(this.dtpMax, "dtpMax");
            this.dtpMax.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpMax.Name = "dtpMax";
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
            this.btOK.Name = "btOK";
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            // 
            // AdvFilterForm
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbApplyFilter);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtpMin);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtpMax);
            this.Controls.Add(this.lblHistoryPath);
            this.Controls.Add(this.tbHistoryPath);
            this.Controls.Add(this.btBrowse);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvFilterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox cbApplyFilter;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtpMin;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpMax;
        private System.Windows.Forms.Label lblHistoryPath;
        private System.Windows.Forms.TextBox tbHistoryPath;
        private System.Windows.Forms.Button btBrowse;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
    }
}
