namespace TorlaTec
{
    partial class FormSelectSounder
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
            this.labelSounder = new System.Windows.Forms.Label();
            this.comboBoxSounder = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.telririo_Main_DatabaseDataSet = new TorlaTec.Telririo_Main_DatabaseDataSet();
            this.sounder_Type_TableTableAdapter = new TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Sounder_Type_TableTableAdapter();
            this.SuspendLayout();
            // 
            // labelSounder
            // 
            this.labelSounder.AutoSize = true;
            this.labelSounder.Location = new System.Drawing.Point(12, 15);
            this.labelSounder.Text = "Select the Sounder Type";
            // 
            // comboBoxSounder
            // 
            this.comboBoxSounder.DisplayMember = "Sounder Type";
            this.comboBoxSounder.ValueMember = "ID";
            this.comboBoxSounder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSounder.Location = new System.Drawing.Point(15, 35);
            this.comboBoxSounder.Size = new System.Drawing.Size(250, 21);
            this.comboBoxSounder.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(109, 70);
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(190, 70);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormSelectSounder
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(280, 105);
            this.Controls.Add(this.labelSounder);
            this.Controls.Add(this.comboBoxSounder);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Sounder";
            this.Load += new System.EventHandler(this.FormSelectSounder_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelSounder;
        private System.Windows.Forms.ComboBox comboBoxSounder;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private TorlaTec.Telririo_Main_DatabaseDataSet telririo_Main_DatabaseDataSet;
        private TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Sounder_Type_TableTableAdapter sounder_Type_TableTableAdapter;
    }
}
