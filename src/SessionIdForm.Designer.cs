namespace GalriLin
{
    partial class SessionIdForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SessionIdForm));
            this.lblHeaderId = new System.Windows.Forms.Label();
            this.tbHeaderId = new System.Windows.Forms.TextBox();
            this.lblSealedId = new System.Windows.Forms.Label();
            this.tbSealedId = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHeaderId
            // 
            resources.ApplyResources(this.lblHeaderId, "lblHeaderId");
            this.lblHeaderId.Name = "lblHeaderId";
            // 
            // tbHeaderId
            // 
            resources.ApplyResources(this.tbHeaderId, "tbHeaderId");
            this.tbHeaderId.ReadOnly = true;
            this.tbHeaderId.Name = "tbHeaderId";
            // 
            // lblSealedId
            // 
            resources.ApplyResources(this.lblSealedId, "lblSealedId");
            this.lblSealedId.Name = "lblSealedId";
            // 
            // tbSealedId
            // 
            resources.ApplyResources(this.tbSealedId, "tbSealedId");
            this.tbSealedId.ReadOnly = true;
            this.tbSealedId.Name = "tbSealedId";
            // 
            // btOK
            // 
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Name = "btOK";
            // 
            // SessionIdForm
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblHeaderId);
            this.Controls.Add(this.tbHeaderId);
            this.Controls.Add(this.lblSealedId);
            this.Controls.Add(this.tbSealedId);
            this.Controls.Add(this.btOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SessionIdForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblHeaderId;
        private System.Windows.Forms.TextBox tbHeaderId;
        private System.Windows.Forms.Label lblSealedId;
        private System.Windows.Forms.TextBox tbSealedId;
        private System.Windows.Forms.Button btOK;
    }
}
