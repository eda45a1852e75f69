namespace TorlaTec
{
    partial class formSaveProgramSet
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
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxProgramSetName = new System.Windows.Forms.TextBox();
            this.labelProject = new System.Windows.Forms.Label();
            this.comboBoxProject = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.telririo_Main_DatabaseDataSet = new TorlaTec.Telririo_Main_DatabaseDataSet();
            this.project_TableTableAdapter = new TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Project_TableTableAdapter();
            this.program_Set_TableTableAdapter = new TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Program_Set_TableTableAdapter();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Text = "Program Set Name";
            // 
            // textBoxProgramSetName
            // 
            this.textBoxProgramSetName.Location = new System.Drawing.Point(15, 35);
            this.textBoxProgramSetName.Size = new System.Drawing.Size(250, 20);
            this.textBoxProgramSetName.TabIndex = 0;
            // 
            // labelProject
            // 
            this.labelProject.AutoSize = true;
            this.labelProject.Location = new System.Drawing.Point(12, 65);
            this.labelProject.Text = "Project";
            // 
            // comboBoxProject
            // 
            this.comboBoxProject.DisplayMember = "Project Name";
            this.comboBoxProject.Location = new System.Drawing.Point(15, 85);
            this.comboBoxProject.Size = new System.Drawing.Size(250, 21);
            this.comboBoxProject.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(109, 120);
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(190, 120);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            // 
            // formSaveProgramSet
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(280, 155);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxProgramSetName);
            this.Controls.Add(this.labelProject);
            this.Controls.Add(this.comboBoxProject);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save Program Set";
            this.Load += new System.EventHandler(this.formSaveProgramSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxProgramSetName;
        private System.Windows.Forms.Label labelProject;
        private System.Windows.Forms.ComboBox comboBoxProject;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private TorlaTec.Telririo_Main_DatabaseDataSet telririo_Main_DatabaseDataSet;
        private TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Project_TableTableAdapter project_TableTableAdapter;
        private TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Program_Set_TableTableAdapter program_Set_TableTableAdapter;
    }
}
