namespace TorlaTec
{
    partial class formProgramProgress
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
            this.labelOperation = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelOperation
            // 
            this.labelOperation.AutoSize = true;
            this.labelOperation.Location = new System.Drawing.Point(12, 15);
            this.labelOperation.Text = "Starting";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(15, 40);
            this.progressBar1.Size = new System.Drawing.Size(300, 23);
            // 
            // formProgramProgress
            // 
            this.ClientSize = new System.Drawing.Size(330, 80);
            this.Controls.Add(this.labelOperation);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Programming Sounder";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formProgramProgress_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelOperation;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
