namespace GalriLin
{
    partial class HistoryFileForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoryFileForm));
            this.tbTranscript = new System.Windows.Forms.TextBox();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbTranscript
            // 
            resources.ApplyResources(this.tbTranscript, "tbTranscript");
            this.tbTranscript.Multiline = true;
            this.tbTranscript.ReadOnly = true;
            this.tbTranscript.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbTranscript.Name = "tbTranscript";
            // 
            // btClose
            // 
            resources.ApplyResources(this.btClose, "btClose");
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Name = "btClose";
            // 
            // HistoryFileForm
            // 
            this.AcceptButton = this.btClose;
            this.CancelButton = this.btClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbTranscript);
            this.Controls.Add(this.btClose);
            this.Name = "HistoryFileForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox tbTranscript;
        private System.Windows.Forms.Button btClose;
    }
}
