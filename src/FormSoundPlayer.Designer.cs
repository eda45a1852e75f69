namespace TorlaTec
{
    partial class FormSoundPlayer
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

        private void InitializeComponent()
        {
            this.labelFile = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelFile
            // 
            this.labelFile.Size = new System.Drawing.Size(276, 20);
            this.labelFile.Location = new System.Drawing.Point(12, 15);
            // 
            // FormSoundPlayer
            // 
            this.ClientSize = new System.Drawing.Size(300, 45);
            this.Controls.Add(this.labelFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Playing";
            this.Shown += new System.EventHandler(this.FormSoundPlayer_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelFile;
    }
}
