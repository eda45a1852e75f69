using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters;

namespace TorlaTec
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            this.components = new Container();
            this.telririo_Main_DatabaseDataSet = new Telririo_Main_DatabaseDataSet();
            this.tonesSelectionQueryBindingSource = new BindingSource(this.components);
            this.messageTableQueryBindingSource = new BindingSource(this.components);
            this.programSetTableQueryBindingSource = new BindingSource(this.components);
            this.programSetTableQuery1BindingSource = new BindingSource(this.components);
            this.projectTableBindingSource = new BindingSource(this.components);
            this.genderTableBindingSource = new BindingSource(this.components);
            this.applicationTableBindingSource = new BindingSource(this.components);
            this.certificationTableBindingSource = new BindingSource(this.components);
            this.languageTableBindingSource = new BindingSource(this.components);
            this.Customer_TableTableAdapter = new Customer_TableTableAdapter();
            this.program_Set_XRefTableAdapter = new Program_Set_XRefTableAdapter();
            this.program_Set_Table_Query1TableAdapter = new Program_Set_Table_Query1TableAdapter();
            this.sequence_TableTableAdapter = new Sequence_TableTableAdapter();
            this.project_TableTableAdapter = new Project_TableTableAdapter();
            this.program_Set_Table_QueryTableAdapter = new Program_Set_Table_QueryTableAdapter();
            this.language_TableTableAdapter = new Language_TableTableAdapter();
            this.certification_TableTableAdapter = new Certification_TableTableAdapter();
            this.application_TableTableAdapter = new Application_TableTableAdapter();
            this.gender_TableTableAdapter = new Gender_TableTableAdapter();
            this.tones_Selection_QueryTableAdapter = new Tones_Selection_QueryTableAdapter();
            this.message_TableTableAdapter = new Message_TableTableAdapter();
            this.message_Table_QueryTableAdapter = new Message_Table_QueryTableAdapter();
            this.sounder_Type_TableTableAdapter = new Sounder_Type_TableTableAdapter();
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.updateDatabaseToolStripMenuItem = new ToolStripMenuItem();
            this.updateProgramToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.ToolsToolStripMenuItem = new ToolStripMenuItem();
            this.selectSounderToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripTextBoxSounderType = new ToolStripTextBox();
            this.contextMenuStripMessages = new ContextMenuStrip(this.components);
            this.toolStripMenuItemPlayMessage = new ToolStripMenuItem();
            this.contextMenuStripTones = new ContextMenuStrip(this.components);
            this.toolStripMenuItemPlayTone = new ToolStripMenuItem();
            this.contextMenuStripProgramSets = new ContextMenuStrip(this.components);
            this.toolStripMenuItemOpenProgramSet = new ToolStripMenuItem();
            this.contextMenuStripProgramSet = new ContextMenuStrip(this.components);
            this.toolStripMenuItemPlaySelectedSet = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripMenuItemProgramSounder = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripMenuItemSaveDFU = new ToolStripMenuItem();
            this.contextMenuStripSequenceBuilder = new ContextMenuStrip(this.components);
            this.AddSequencetoolStripMenuItem = new ToolStripMenuItem();
            this.DeleteSequencetoolStripMenuItem = new ToolStripMenuItem();
            this.deleteCellToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripMenuItemPlaySequenceBuilder = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripMenuItemSaveProgramSet = new ToolStripMenuItem();
            this.contextMenuStripSounder = new ContextMenuStrip(this.components);
            this.readSounder = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripMenuItemPlaySounder = new ToolStripMenuItem();
            this.groupBox1 = new GroupBox();
            this.tabControlSearch = new TabControl();
            this.tabPageSearchTones = new TabPage();
            this.dataGridViewTones = new DataGridView();
            this.TonesMessage = new DataGridViewTextBoxColumn();
            this.TonesDescription = new DataGridViewTextBoxColumn();
            this.TonesPlayLength = new DataGridViewTextBoxColumn();
            this.TonesID = new DataGridViewTextBoxColumn();
            this.TonesWavFile = new DataGridViewTextBoxColumn();
            this.tabPageSearchMessages = new TabPage();
            this.checkBoxGender = new CheckBox();
            this.comboBoxGender = new ComboBox();
            this.checkBoxApplication = new CheckBox();
            this.comboBoxApplication = new ComboBox();
            this.checkBoxCertification = new CheckBox();
            this.comboBoxCertification = new ComboBox();
            this.checkBoxLanguage = new CheckBox();
            this.comboBoxLanguage = new ComboBox();
            this.checkBoxDescription = new CheckBox();
            this.textBoxSearchDescription = new TextBox();
            this.dataGridViewMessages = new DataGridView();
            this.MessageMessage = new DataGridViewTextBoxColumn();
            this.MessageDescription = new DataGridViewTextBoxColumn();
            this.MessagePlayLength = new DataGridViewTextBoxColumn();
            this.genderDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.applicationDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.certificationDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.languageDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.customerDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.MessageID = new DataGridViewTextBoxColumn();
            this.MessageWavFile = new DataGridViewTextBoxColumn();
            this.tabPageSearchPrograms = new TabPage();
            this.checkBoxProject = new CheckBox();
            this.comboBoxProject = new ComboBox();
            this.checkBoxSegment = new CheckBox();
            this.textBoxSegment = new TextBox();
            this.dataGridViewProgramSet = new DataGridView();
            this.fileNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.textBoxSounderStatus = new TextBox();
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.groupBox2 = new GroupBox();
            this.labelSelectedSet = new Label();
            this.textBoxSelectedSet = new TextBox();
            this.dataGridViewSelectedSet = new DataGridView();
            this.SegmentA = new DataGridViewTextBoxColumn();
            this.SegmentB = new DataGridViewTextBoxColumn();
            this.SegmentC = new DataGridViewTextBoxColumn();
            this.SegmentD = new DataGridViewTextBoxColumn();
            this.SegmentADescription = new DataGridViewTextBoxColumn();
            this.SegmentAIndex = new DataGridViewTextBoxColumn();
            this.SegmentAWavFile = new DataGridViewTextBoxColumn();
            this.SegmentAPlayLength = new DataGridViewTextBoxColumn();
            this.SegmentBDescription = new DataGridViewTextBoxColumn();
            this.SegmentBIndex = new DataGridViewTextBoxColumn();
            this.SegmentBWavFile = new DataGridViewTextBoxColumn();
            this.SegmentBPlayLength = new DataGridViewTextBoxColumn();
            this.SegmentCDescription = new DataGridViewTextBoxColumn();
            this.SegmentCIndex = new DataGridViewTextBoxColumn();
            this.SegmentCWavFile = new DataGridViewTextBoxColumn();
            this.SegmentCPlayLength = new DataGridViewTextBoxColumn();
            this.SegmentDDescription = new DataGridViewTextBoxColumn();
            this.SegmentDIndex = new DataGridViewTextBoxColumn();
            this.SegmentDWavFile = new DataGridViewTextBoxColumn();
            this.SegmentDPlayLength = new DataGridViewTextBoxColumn();
            this.groupBox3 = new GroupBox();
            this.dataGridViewSequenceBuilder = new DataGridView();
            this.SegA = new DataGridViewTextBoxColumn();
            this.SegB = new DataGridViewTextBoxColumn();
            this.SegC = new DataGridViewTextBoxColumn();
            this.SegD = new DataGridViewTextBoxColumn();
            this.PlayLength = new DataGridViewTextBoxColumn();
            this.SegADescription = new DataGridViewTextBoxColumn();
            this.SegAIndex = new DataGridViewTextBoxColumn();
            this.SegAWavFile = new DataGridViewTextBoxColumn();
            this.SegAPlayLength = new DataGridViewTextBoxColumn();
            this.SegBDescription = new DataGridViewTextBoxColumn();
            this.SegBIndex = new DataGridViewTextBoxColumn();
            this.SegBWavFile = new DataGridViewTextBoxColumn();
            this.SegBPlayLength = new DataGridViewTextBoxColumn();
            this.SegCDescription = new DataGridViewTextBoxColumn();
            this.SegCIndex = new DataGridViewTextBoxColumn();
            this.SegCWavFile = new DataGridViewTextBoxColumn();
            this.SegCPlayLength = new DataGridViewTextBoxColumn();
            this.SegDDescription = new DataGridViewTextBoxColumn();
            this.SegDIndex = new DataGridViewTextBoxColumn();
            this.SegDWavFile = new DataGridViewTextBoxColumn();
            this.SegDPlayLength = new DataGridViewTextBoxColumn();
            this.groupBox4 = new GroupBox();
            this.dataGridViewSounder = new DataGridView();
            this.SSA = new DataGridViewTextBoxColumn();
            this.SSB = new DataGridViewTextBoxColumn();
            this.SSC = new DataGridViewTextBoxColumn();
            this.SSD = new DataGridViewTextBoxColumn();
            this.SSADescription = new DataGridViewTextBoxColumn();
            this.SSAIndex = new DataGridViewTextBoxColumn();
            this.SSAWavFile = new DataGridViewTextBoxColumn();
            this.SSAPlayLength = new DataGridViewTextBoxColumn();
            this.SSBDescription = new DataGridViewTextBoxColumn();
            this.SSBIndex = new DataGridViewTextBoxColumn();
            this.SSBWavFile = new DataGridViewTextBoxColumn();
            this.SSBPlayLength = new DataGridViewTextBoxColumn();
            this.SSCDescription = new DataGridViewTextBoxColumn();
            this.SSCIndex = new DataGridViewTextBoxColumn();
            this.SSCWavFile = new DataGridViewTextBoxColumn();
            this.SSCPlayLength = new DataGridViewTextBoxColumn();
            this.SSDDescription = new DataGridViewTextBoxColumn();
            this.SSDIndex = new DataGridViewTextBoxColumn();
            this.SSDWavFile = new DataGridViewTextBoxColumn();
            this.SSDPlayLength = new DataGridViewTextBoxColumn();
            this.saveFileDialog1 = new SaveFileDialog();
            // 
            // binding sources
            // 
            this.tonesSelectionQueryBindingSource.DataSource = this.telririo_Main_DatabaseDataSet;
            this.tonesSelectionQueryBindingSource.DataMember = "Tones Selection Query";
            this.messageTableQueryBindingSource.DataSource = this.telririo_Main_DatabaseDataSet;
            this.messageTableQueryBindingSource.DataMember = "Message Table Query";
            this.programSetTableQueryBindingSource.DataSource = this.telririo_Main_DatabaseDataSet;
            this.programSetTableQueryBindingSource.DataMember = "Program Set Table Query";
            this.programSetTableQuery1BindingSource.DataSource = this.telririo_Main_DatabaseDataSet;
            this.programSetTableQuery1BindingSource.DataMember = "Program Set Table Query1";
            this.projectTableBindingSource.DataSource = this.telririo_Main_DatabaseDataSet;
            this.projectTableBindingSource.DataMember = "Project Table";
            this.genderTableBindingSource.DataSource = this.telririo_Main_DatabaseDataSet;
            this.genderTableBindingSource.DataMember = "Gender Table";
            this.applicationTableBindingSource.DataSource = this.telririo_Main_DatabaseDataSet;
            this.applicationTableBindingSource.DataMember = "Application Table";
            this.certificationTableBindingSource.DataSource = this.telririo_Main_DatabaseDataSet;
            this.certificationTableBindingSource.DataMember = "Certification Table";
            this.languageTableBindingSource.DataSource = this.telririo_Main_DatabaseDataSet;
            this.languageTableBindingSource.DataMember = "Language Table";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.ToolsToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.toolStripTextBoxSounderType});
            this.menuStrip1.Name = "menuStrip1";
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.updateDatabaseToolStripMenuItem,
            this.updateProgramToolStripMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Text = "&File";
            this.updateDatabaseToolStripMenuItem.Text = "Update Database";
            this.updateDatabaseToolStripMenuItem.Click += new EventHandler(this.updateDatabaseToolStripMenuItem_Click);
            this.updateProgramToolStripMenuItem.Text = "Update Program";
            this.updateProgramToolStripMenuItem.Click += new EventHandler(this.updateProgramToolStripMenuItem_Click);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            this.ToolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.selectSounderToolStripMenuItem});
            this.ToolsToolStripMenuItem.Text = "&Tools";
            this.selectSounderToolStripMenuItem.Text = "Select Sounder";
            this.selectSounderToolStripMenuItem.Click += new EventHandler(this.selectSounderToolStripMenuItem_Click);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
            this.toolStripTextBoxSounderType.ReadOnly = true;
            this.toolStripTextBoxSounderType.TextBox.MinimumSize = new Size(200, 0);
            // 
            // context menus
            // 
            this.contextMenuStripMessages.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemPlayMessage});
            this.toolStripMenuItemPlayMessage.Text = "Play";
            this.toolStripMenuItemPlayMessage.Click += new EventHandler(this.toolStripMenuItemPlayMessage_Click);
            this.contextMenuStripTones.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemPlayTone});
            this.toolStripMenuItemPlayTone.Text = "Play";
            this.toolStripMenuItemPlayTone.Click += new EventHandler(this.toolStripMenuItemPlayTone_Click);
            this.contextMenuStripProgramSets.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemOpenProgramSet});
            this.toolStripMenuItemOpenProgramSet.Text = "Open";
            this.toolStripMenuItemOpenProgramSet.Click += new EventHandler(this.toolStripMenuItemOpenProgramSet_Click);
            this.contextMenuStripProgramSet.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemPlaySelectedSet,
            this.toolStripSeparator4,
            this.toolStripMenuItemProgramSounder,
            this.toolStripSeparator6,
            this.toolStripMenuItemSaveDFU});
            this.toolStripMenuItemPlaySelectedSet.Text = "Play Selection";
            this.toolStripMenuItemPlaySelectedSet.Click += new EventHandler(this.toolStripMenuItemPlaySelectedSet_Click);
            this.toolStripMenuItemProgramSounder.Enabled = false;
            this.toolStripMenuItemProgramSounder.Text = "Program Sounder";
            this.toolStripMenuItemProgramSounder.Click += new EventHandler(this.toolStripMenuItemProgramSounder_Click);
            this.toolStripMenuItemSaveDFU.Text = "Save DFU File";
            this.toolStripMenuItemSaveDFU.Click += new EventHandler(this.toolStripMenuItemSaveDFU_Click);
            this.contextMenuStripSequenceBuilder.Items.AddRange(new ToolStripItem[] {
            this.AddSequencetoolStripMenuItem,
            this.DeleteSequencetoolStripMenuItem,
            this.deleteCellToolStripMenuItem,
            this.toolStripSeparator1,
            this.toolStripMenuItemPlaySequenceBuilder,
            this.toolStripSeparator2,
            this.toolStripMenuItemSaveProgramSet});
            this.AddSequencetoolStripMenuItem.Text = "Add Sequence";
            this.AddSequencetoolStripMenuItem.Click += new EventHandler(this.AddSequencetoolStripMenuItem_Click);
            this.DeleteSequencetoolStripMenuItem.Text = "Delete Sequence";
            this.DeleteSequencetoolStripMenuItem.Click += new EventHandler(this.DeleteSequencetoolStripMenuItem_Click);
            this.deleteCellToolStripMenuItem.Text = "Delete Cell";
            this.deleteCellToolStripMenuItem.Click += new EventHandler(this.deleteCellToolStripMenuItem_Click);
            this.toolStripMenuItemPlaySequenceBuilder.Text = "Play Selection";
            this.toolStripMenuItemPlaySequenceBuilder.Click += new EventHandler(this.toolStripMenuItemPlaySequenceBuilder_Click);
            this.toolStripMenuItemSaveProgramSet.Text = "Save Program Set";
            this.toolStripMenuItemSaveProgramSet.Click += new EventHandler(this.toolStripMenuItemSaveProgramSet_Click);
            this.contextMenuStripSounder.Items.AddRange(new ToolStripItem[] {
            this.readSounder,
            this.toolStripSeparator5,
            this.toolStripMenuItemPlaySounder});
            this.readSounder.Text = "Read Sounder";
            this.readSounder.Click += new EventHandler(this.readSounder_Click);
            this.toolStripMenuItemPlaySounder.Text = "Play Selection";
            this.toolStripMenuItemPlaySounder.Click += new EventHandler(this.toolStripMenuItemPlaySounder_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.groupBox1.Controls.Add(this.tabControlSearch);
            this.groupBox1.Location = new Point(8, 32);
            this.groupBox1.Size = new Size(520, 720);
            this.groupBox1.Text = "Search";
            // 
            // tabControlSearch
            // 
            this.tabControlSearch.Controls.Add(this.tabPageSearchTones);
            this.tabControlSearch.Controls.Add(this.tabPageSearchMessages);
            this.tabControlSearch.Controls.Add(this.tabPageSearchPrograms);
            this.tabControlSearch.Dock = DockStyle.Fill;
            this.tabControlSearch.Name = "tabControlSearch";
            // 
            // tabPageSearchTones
            // 
            this.tabPageSearchTones.Controls.Add(this.dataGridViewTones);
            this.tabPageSearchTones.Text = "Tones";
            // 
            // dataGridViewTones
            // 
            this.dataGridViewTones.AllowUserToAddRows = false;
            this.dataGridViewTones.AllowUserToDeleteRows = false;
            this.dataGridViewTones.AutoGenerateColumns = false;
            this.dataGridViewTones.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewTones.Columns.AddRange(new DataGridViewColumn[] {
            this.TonesMessage,
            this.TonesDescription,
            this.TonesPlayLength,
            this.TonesID,
            this.TonesWavFile});
            this.dataGridViewTones.ContextMenuStrip = this.contextMenuStripTones;
            this.dataGridViewTones.DataSource = this.tonesSelectionQueryBindingSource;
            this.dataGridViewTones.Dock = DockStyle.Fill;
            this.dataGridViewTones.MultiSelect = false;
            this.dataGridViewTones.Name = "dataGridViewTones";
            this.dataGridViewTones.ReadOnly = true;
            this.dataGridViewTones.RowHeadersVisible = false;
            this.dataGridViewTones.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTones.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridViewTones_CellMouseDown);
            this.TonesMessage.DataPropertyName = "Message";
            this.TonesMessage.HeaderText = "Tone";
            this.TonesMessage.Name = "TonesMessage";
            this.TonesDescription.DataPropertyName = "Description";
            this.TonesDescription.FillWeight = 250F;
            this.TonesDescription.HeaderText = "Description";
            this.TonesDescription.Name = "TonesDescription";
            this.TonesPlayLength.DataPropertyName = "Play Length";
            this.TonesPlayLength.DefaultCellStyle.Format = "HH:mm:ss";
            this.TonesPlayLength.HeaderText = "Play Length";
            this.TonesPlayLength.Name = "TonesPlayLength";
            this.TonesID.DataPropertyName = "ID";
            this.TonesID.Name = "TonesID";
            this.TonesID.Visible = false;
            this.TonesWavFile.DataPropertyName = "Wav File Name";
            this.TonesWavFile.Name = "TonesWavFile";
            this.TonesWavFile.Visible = false;
            // 
            // tabPageSearchMessages
            // 
            this.tabPageSearchMessages.Controls.Add(this.checkBoxGender);
            this.tabPageSearchMessages.Controls.Add(this.comboBoxGender);
            this.tabPageSearchMessages.Controls.Add(this.checkBoxApplication);
            this.tabPageSearchMessages.Controls.Add(this.comboBoxApplication);
            this.tabPageSearchMessages.Controls.Add(this.checkBoxCertification);
            this.tabPageSearchMessages.Controls.Add(this.comboBoxCertification);
            this.tabPageSearchMessages.Controls.Add(this.checkBoxLanguage);
            this.tabPageSearchMessages.Controls.Add(this.comboBoxLanguage);
            this.tabPageSearchMessages.Controls.Add(this.checkBoxDescription);
            this.tabPageSearchMessages.Controls.Add(this.textBoxSearchDescription);
            this.tabPageSearchMessages.Controls.Add(this.dataGridViewMessages);
            this.tabPageSearchMessages.Text = "Messages";
            this.checkBoxGender.Location = new Point(8, 8);
            this.checkBoxGender.Text = "Gender";
            this.checkBoxGender.CheckedChanged += new EventHandler(this.checkBoxGender_CheckedChanged);
            this.comboBoxGender.DataSource = this.genderTableBindingSource;
            this.comboBoxGender.DisplayMember = "Gender";
            this.comboBoxGender.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxGender.Location = new Point(120, 8);
            this.comboBoxGender.Size = new Size(200, 21);
            this.comboBoxGender.Visible = false;
            this.comboBoxGender.SelectionChangeCommitted += new EventHandler(this.comboBoxGender_SelectedIndexChanged);
            this.checkBoxApplication.Location = new Point(8, 36);
            this.checkBoxApplication.Text = "Application";
            this.checkBoxApplication.CheckedChanged += new EventHandler(this.checkBoxApplication_CheckedChanged);
            this.comboBoxApplication.DataSource = this.applicationTableBindingSource;
            this.comboBoxApplication.DisplayMember = "Application";
            this.comboBoxApplication.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxApplication.Location = new Point(120, 36);
            this.comboBoxApplication.Size = new Size(200, 21);
            this.comboBoxApplication.Visible = false;
            this.comboBoxApplication.SelectionChangeCommitted += new EventHandler(this.comboBoxApplication_SelectedIndexChanged);
            this.checkBoxCertification.Location = new Point(8, 64);
            this.checkBoxCertification.Text = "Certification";
            this.checkBoxCertification.CheckedChanged += new EventHandler(this.checkBoxCertification_CheckedChanged);
            this.comboBoxCertification.DataSource = this.certificationTableBindingSource;
            this.comboBoxCertification.DisplayMember = "Certification";
            this.comboBoxCertification.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCertification.Location = new Point(120, 64);
            this.comboBoxCertification.Size = new Size(200, 21);
            this.comboBoxCertification.Visible = false;
            this.comboBoxCertification.SelectionChangeCommitted += new EventHandler(this.comboBoxCertification_SelectedIndexChanged);
            this.checkBoxLanguage.Location = new Point(8, 92);
            this.checkBoxLanguage.Text = "Language";
            this.checkBoxLanguage.CheckedChanged += new EventHandler(this.checkBoxLanguage_CheckedChanged);
            this.comboBoxLanguage.DataSource = this.languageTableBindingSource;
            this.comboBoxLanguage.DisplayMember = "Language";
            this.comboBoxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.Location = new Point(120, 92);
            this.comboBoxLanguage.Size = new Size(200, 21);
            this.comboBoxLanguage.Visible = false;
            this.comboBoxLanguage.SelectionChangeCommitted += new EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            this.checkBoxDescription.Location = new Point(8, 120);
            this.checkBoxDescription.Text = "Description";
            this.checkBoxDescription.CheckedChanged += new EventHandler(this.checkBoxDescription_CheckedChanged);
            this.textBoxSearchDescription.Location = new Point(120, 120);
            this.textBoxSearchDescription.Size = new Size(200, 20);
            this.textBoxSearchDescription.Visible = false;
            this.textBoxSearchDescription.TextChanged += new EventHandler(this.textBoxSearchDescription_TextChanged);
            // 
            // dataGridViewMessages
            // 
            this.dataGridViewMessages.AllowUserToAddRows = false;
            this.dataGridViewMessages.AllowUserToDeleteRows = false;
            this.dataGridViewMessages.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewMessages.AutoGenerateColumns = false;
            this.dataGridViewMessages.Columns.AddRange(new DataGridViewColumn[] {
            this.MessageMessage,
            this.MessageDescription,
            this.MessagePlayLength,
            this.genderDataGridViewTextBoxColumn,
            this.applicationDataGridViewTextBoxColumn,
            this.certificationDataGridViewTextBoxColumn,
            this.languageDataGridViewTextBoxColumn,
            this.customerDataGridViewTextBoxColumn,
            this.MessageID,
            this.MessageWavFile});
            this.dataGridViewMessages.ContextMenuStrip = this.contextMenuStripMessages;
            this.dataGridViewMessages.DataSource = this.messageTableQueryBindingSource;
            this.dataGridViewMessages.Location = new Point(4, 150);
            this.dataGridViewMessages.MultiSelect = false;
            this.dataGridViewMessages.Name = "dataGridViewMessages";
            this.dataGridViewMessages.ReadOnly = true;
            this.dataGridViewMessages.RowHeadersVisible = false;
            this.dataGridViewMessages.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMessages.Size = new Size(498, 534);
            this.dataGridViewMessages.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridViewMessages_CellMouseDown);
            this.MessageMessage.DataPropertyName = "Message";
            this.MessageMessage.HeaderText = "Message";
            this.MessageMessage.Name = "MessageMessage";
            this.MessageMessage.Width = 55;
            this.MessageDescription.DataPropertyName = "Description";
            this.MessageDescription.HeaderText = "Description";
            this.MessageDescription.Name = "MessageDescription";
            this.MessageDescription.Width = 110;
            this.MessagePlayLength.DataPropertyName = "Play Length";
            this.MessagePlayLength.DefaultCellStyle.Format = "HH:mm:ss";
            this.MessagePlayLength.HeaderText = "Play Length";
            this.MessagePlayLength.Name = "MessagePlayLength";
            this.MessagePlayLength.Width = 65;
            this.genderDataGridViewTextBoxColumn.DataPropertyName = "Gender";
            this.genderDataGridViewTextBoxColumn.HeaderText = "Gender";
            this.genderDataGridViewTextBoxColumn.Name = "genderDataGridViewTextBoxColumn";
            this.genderDataGridViewTextBoxColumn.Width = 55;
            this.applicationDataGridViewTextBoxColumn.DataPropertyName = "Application";
            this.applicationDataGridViewTextBoxColumn.HeaderText = "Application";
            this.applicationDataGridViewTextBoxColumn.Name = "applicationDataGridViewTextBoxColumn";
            this.applicationDataGridViewTextBoxColumn.Width = 70;
            this.certificationDataGridViewTextBoxColumn.DataPropertyName = "Certification";
            this.certificationDataGridViewTextBoxColumn.HeaderText = "Certification";
            this.certificationDataGridViewTextBoxColumn.Name = "certificationDataGridViewTextBoxColumn";
            this.certificationDataGridViewTextBoxColumn.Width = 75;
            this.languageDataGridViewTextBoxColumn.DataPropertyName = "Language";
            this.languageDataGridViewTextBoxColumn.HeaderText = "Language";
            this.languageDataGridViewTextBoxColumn.Name = "languageDataGridViewTextBoxColumn";
            this.languageDataGridViewTextBoxColumn.Width = 60;
            this.customerDataGridViewTextBoxColumn.DataPropertyName = "Customer";
            this.customerDataGridViewTextBoxColumn.Name = "customerDataGridViewTextBoxColumn";
            this.customerDataGridViewTextBoxColumn.Visible = false;
            this.MessageID.DataPropertyName = "ID";
            this.MessageID.Name = "MessageID";
            this.MessageID.Visible = false;
            this.MessageWavFile.DataPropertyName = "Wav File Name";
            this.MessageWavFile.Name = "MessageWavFile";
            this.MessageWavFile.Visible = false;
            // 
            // tabPageSearchPrograms
            // 
            this.tabPageSearchPrograms.Controls.Add(this.checkBoxProject);
            this.tabPageSearchPrograms.Controls.Add(this.comboBoxProject);
            this.tabPageSearchPrograms.Controls.Add(this.checkBoxSegment);
            this.tabPageSearchPrograms.Controls.Add(this.textBoxSegment);
            this.tabPageSearchPrograms.Controls.Add(this.dataGridViewProgramSet);
            this.tabPageSearchPrograms.Text = "Program Sets";
            this.checkBoxProject.Location = new Point(8, 8);
            this.checkBoxProject.Text = "Project";
            this.checkBoxProject.CheckedChanged += new EventHandler(this.checkBoxProject_CheckedChanged);
            this.comboBoxProject.DataSource = this.projectTableBindingSource;
            this.comboBoxProject.DisplayMember = "Project Name";
            this.comboBoxProject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxProject.Location = new Point(120, 8);
            this.comboBoxProject.Size = new Size(200, 21);
            this.comboBoxProject.Visible = false;
            this.comboBoxProject.SelectionChangeCommitted += new EventHandler(this.comboBoxProject_SelectedIndexChanged);
            this.checkBoxSegment.Location = new Point(8, 36);
            this.checkBoxSegment.Text = "Segment";
            this.checkBoxSegment.CheckedChanged += new EventHandler(this.checkBoxSegment_CheckedChanged);
            this.textBoxSegment.Location = new Point(120, 36);
            this.textBoxSegment.Size = new Size(200, 20);
            this.textBoxSegment.Visible = false;
            this.textBoxSegment.TextChanged += new EventHandler(this.textBoxSegment_TextChanged);
            // 
            // dataGridViewProgramSet
            // 
            this.dataGridViewProgramSet.AllowUserToAddRows = false;
            this.dataGridViewProgramSet.AllowUserToDeleteRows = false;
            this.dataGridViewProgramSet.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewProgramSet.AutoGenerateColumns = false;
            this.dataGridViewProgramSet.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewProgramSet.Columns.AddRange(new DataGridViewColumn[] {
            this.fileNameDataGridViewTextBoxColumn});
            this.dataGridViewProgramSet.ContextMenuStrip = this.contextMenuStripProgramSets;
            this.dataGridViewProgramSet.DataSource = this.programSetTableQueryBindingSource;
            this.dataGridViewProgramSet.Location = new Point(4, 66);
            this.dataGridViewProgramSet.MultiSelect = false;
            this.dataGridViewProgramSet.Name = "dataGridViewProgramSet";
            this.dataGridViewProgramSet.ReadOnly = true;
            this.dataGridViewProgramSet.RowHeadersVisible = false;
            this.dataGridViewProgramSet.Size = new Size(498, 618);
            this.fileNameDataGridViewTextBoxColumn.DataPropertyName = "File Name";
            this.fileNameDataGridViewTextBoxColumn.HeaderText = "Program Set";
            this.fileNameDataGridViewTextBoxColumn.Name = "fileNameDataGridViewTextBoxColumn";
            // 
            // textBoxSounderStatus, pictureBox1..3
            // 
            this.textBoxSounderStatus.Location = new Point(536, 36);
            this.textBoxSounderStatus.Name = "textBoxSounderStatus";
            this.textBoxSounderStatus.ReadOnly = true;
            this.textBoxSounderStatus.Size = new Size(240, 20);
            this.pictureBox1.Location = new Point(790, 34);
            this.pictureBox1.Size = new Size(60, 24);
            this.pictureBox1.Visible = false;
            this.pictureBox2.Location = new Point(860, 34);
            this.pictureBox2.Size = new Size(60, 24);
            this.pictureBox2.Visible = false;
            this.pictureBox3.Location = new Point(930, 34);
            this.pictureBox3.Size = new Size(60, 24);
            this.pictureBox3.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.labelSelectedSet);
            this.groupBox2.Controls.Add(this.textBoxSelectedSet);
            this.groupBox2.Controls.Add(this.dataGridViewSelectedSet);
            this.groupBox2.Location = new Point(536, 64);
            this.groupBox2.Size = new Size(696, 220);
            this.groupBox2.Text = "Selected Program Set";
            this.labelSelectedSet.AutoSize = true;
            this.labelSelectedSet.Location = new Point(8, 22);
            this.labelSelectedSet.Text = "Program Set:";
            this.textBoxSelectedSet.Location = new Point(90, 19);
            this.textBoxSelectedSet.ReadOnly = true;
            this.textBoxSelectedSet.Size = new Size(300, 20);
            // 
            // dataGridViewSelectedSet
            // 
            this.dataGridViewSelectedSet.AllowUserToAddRows = false;
            this.dataGridViewSelectedSet.AllowUserToDeleteRows = false;
            this.dataGridViewSelectedSet.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewSelectedSet.AutoGenerateColumns = false;
            this.dataGridViewSelectedSet.Columns.AddRange(new DataGridViewColumn[] {
            this.SegmentA,
            this.SegmentB,
            this.SegmentC,
            this.SegmentD,
            this.SegmentADescription,
            this.SegmentAIndex,
            this.SegmentAWavFile,
            this.SegmentAPlayLength,
            this.SegmentBDescription,
            this.SegmentBIndex,
            this.SegmentBWavFile,
            this.SegmentBPlayLength,
            this.SegmentCDescription,
            this.SegmentCIndex,
            this.SegmentCWavFile,
            this.SegmentCPlayLength,
            this.SegmentDDescription,
            this.SegmentDIndex,
            this.SegmentDWavFile,
            this.SegmentDPlayLength});
            this.dataGridViewSelectedSet.ContextMenuStrip = this.contextMenuStripProgramSet;
            this.dataGridViewSelectedSet.DataSource = this.programSetTableQuery1BindingSource;
            this.dataGridViewSelectedSet.Location = new Point(8, 46);
            this.dataGridViewSelectedSet.Name = "dataGridViewSelectedSet";
            this.dataGridViewSelectedSet.ReadOnly = true;
            this.dataGridViewSelectedSet.Size = new Size(680, 166);
            this.dataGridViewSelectedSet.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridViewSelectedSet_CellMouseDown);
            this.dataGridViewSelectedSet.CellMouseEnter += new DataGridViewCellEventHandler(this.dataGridViewSelectedSet_CellMouseEnter);
            this.SegmentA.DataPropertyName = "Message Table.Message";
            this.SegmentA.HeaderText = "Segment A";
            this.SegmentA.Name = "SegmentA";
            this.SegmentA.Width = 150;
            this.SegmentB.DataPropertyName = "Message Table_1.Message";
            this.SegmentB.HeaderText = "Segment B";
            this.SegmentB.Name = "SegmentB";
            this.SegmentB.Width = 150;
            this.SegmentC.DataPropertyName = "Message Table_2.Message";
            this.SegmentC.HeaderText = "Segment C";
            this.SegmentC.Name = "SegmentC";
            this.SegmentC.Width = 150;
            this.SegmentD.DataPropertyName = "Message Table_3.Message";
            this.SegmentD.HeaderText = "Segment D";
            this.SegmentD.Name = "SegmentD";
            this.SegmentD.Width = 150;
            this.SegmentADescription.DataPropertyName = "Message Table.Description";
            this.SegmentADescription.Name = "SegmentADescription";
            this.SegmentADescription.Visible = false;
            this.SegmentAIndex.DataPropertyName = "Message Table.ID";
            this.SegmentAIndex.Name = "SegmentAIndex";
            this.SegmentAIndex.Visible = false;
            this.SegmentAWavFile.DataPropertyName = "Message Table.Wav File Name";
            this.SegmentAWavFile.Name = "SegmentAWavFile";
            this.SegmentAWavFile.Visible = false;
            this.SegmentAPlayLength.DataPropertyName = "Message Table.Play Length";
            this.SegmentAPlayLength.Name = "SegmentAPlayLength";
            this.SegmentAPlayLength.Visible = false;
            this.SegmentBDescription.DataPropertyName = "Message Table_1.Description";
            this.SegmentBDescription.Name = "SegmentBDescription";
            this.SegmentBDescription.Visible = false;
            this.SegmentBIndex.DataPropertyName = "Message Table_1.ID";
            this.SegmentBIndex.Name = "SegmentBIndex";
            this.SegmentBIndex.Visible = false;
            this.SegmentBWavFile.DataPropertyName = "Message Table_1.Wav File Name";
            this.SegmentBWavFile.Name = "SegmentBWavFile";
            this.SegmentBWavFile.Visible = false;
            this.SegmentBPlayLength.DataPropertyName = "Message Table_1.Play Length";
            this.SegmentBPlayLength.Name = "SegmentBPlayLength";
            this.SegmentBPlayLength.Visible = false;
            this.SegmentCDescription.DataPropertyName = "Message Table_2.Description";
            this.SegmentCDescription.Name = "SegmentCDescription";
            this.SegmentCDescription.Visible = false;
            this.SegmentCIndex.DataPropertyName = "Message Table_2.ID";
            this.SegmentCIndex.Name = "SegmentCIndex";
            this.SegmentCIndex.Visible = false;
            this.SegmentCWavFile.DataPropertyName = "Message Table_2.Wav File Name";
            this.SegmentCWavFile.Name = "SegmentCWavFile";
            this.SegmentCWavFile.Visible = false;
            this.SegmentCPlayLength.DataPropertyName = "Message Table_2.Play Length";
            this.SegmentCPlayLength.Name = "SegmentCPlayLength";
            this.SegmentCPlayLength.Visible = false;
            this.SegmentDDescription.DataPropertyName = "Message Table_3.Description";
            this.SegmentDDescription.Name = "SegmentDDescription";
            this.SegmentDDescription.Visible = false;
            this.SegmentDIndex.DataPropertyName = "Message Table_3.ID";
            this.SegmentDIndex.Name = "SegmentDIndex";
            this.SegmentDIndex.Visible = false;
            this.SegmentDWavFile.DataPropertyName = "Message Table_3.Wav File Name";
            this.SegmentDWavFile.Name = "SegmentDWavFile";
            this.SegmentDWavFile.Visible = false;
            this.SegmentDPlayLength.DataPropertyName = "Message Table_3.Play Length";
            this.SegmentDPlayLength.Name = "SegmentDPlayLength";
            this.SegmentDPlayLength.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.dataGridViewSequenceBuilder);
            this.groupBox3.Location = new Point(536, 290);
            this.groupBox3.Size = new Size(696, 296);
            this.groupBox3.Text = "Sequence Builder";
            // 
            // dataGridViewSequenceBuilder
            // 
            this.dataGridViewSequenceBuilder.AllowDrop = true;
            this.dataGridViewSequenceBuilder.AllowUserToAddRows = false;
            this.dataGridViewSequenceBuilder.AllowUserToDeleteRows = false;
            this.dataGridViewSequenceBuilder.Columns.AddRange(new DataGridViewColumn[] {
            this.SegA,
            this.SegB,
            this.SegC,
            this.SegD,
            this.PlayLength,
            this.SegADescription,
            this.SegAIndex,
            this.SegAWavFile,
            this.SegAPlayLength,
            this.SegBDescription,
            this.SegBIndex,
            this.SegBWavFile,
            this.SegBPlayLength,
            this.SegCDescription,
            this.SegCIndex,
            this.SegCWavFile,
            this.SegCPlayLength,
            this.SegDDescription,
            this.SegDIndex,
            this.SegDWavFile,
            this.SegDPlayLength});
            this.dataGridViewSequenceBuilder.Dock = DockStyle.Fill;
            this.dataGridViewSequenceBuilder.Name = "dataGridViewSequenceBuilder";
            this.dataGridViewSequenceBuilder.ReadOnly = true;
            this.dataGridViewSequenceBuilder.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridViewSequenceBuilder_CellMouseDown);
            this.dataGridViewSequenceBuilder.CellMouseEnter += new DataGridViewCellEventHandler(this.dataGridViewSequenceBuilder_CellMouseEnter);
            this.dataGridViewSequenceBuilder.DragDrop += new DragEventHandler(this.dataGridViewSequenceBuilder_DragDrop);
            this.dataGridViewSequenceBuilder.DragEnter += new DragEventHandler(this.dataGridViewSequenceBuilder_DragEnter);
            this.dataGridViewSequenceBuilder.MouseClick += new MouseEventHandler(this.dataGridViewSequenceBuilder_MouseClick);
            this.SegA.HeaderText = "Segment A";
            this.SegA.Name = "SegA";
            this.SegA.Width = 130;
            this.SegB.HeaderText = "Segment B";
            this.SegB.Name = "SegB";
            this.SegB.Width = 130;
            this.SegC.HeaderText = "Segment C";
            this.SegC.Name = "SegC";
            this.SegC.Width = 130;
            this.SegD.HeaderText = "Segment D";
            this.SegD.Name = "SegD";
            this.SegD.Width = 130;
            this.PlayLength.HeaderText = "Play Length";
            this.PlayLength.Name = "PlayLength";
            this.PlayLength.Width = 90;
            this.SegADescription.Name = "SegADescription";
            this.SegADescription.Visible = false;
            this.SegAIndex.Name = "SegAIndex";
            this.SegAIndex.Visible = false;
            this.SegAWavFile.Name = "SegAWavFile";
            this.SegAWavFile.Visible = false;
            this.SegAPlayLength.Name = "SegAPlayLength";
            this.SegAPlayLength.Visible = false;
            this.SegBDescription.Name = "SegBDescription";
            this.SegBDescription.Visible = false;
            this.SegBIndex.Name = "SegBIndex";
            this.SegBIndex.Visible = false;
            this.SegBWavFile.Name = "SegBWavFile";
            this.SegBWavFile.Visible = false;
            this.SegBPlayLength.Name = "SegBPlayLength";
            this.SegBPlayLength.Visible = false;
            this.SegCDescription.Name = "SegCDescription";
            this.SegCDescription.Visible = false;
            this.SegCIndex.Name = "SegCIndex";
            this.SegCIndex.Visible = false;
            this.SegCWavFile.Name = "SegCWavFile";
            this.SegCWavFile.Visible = false;
            this.SegCPlayLength.Name = "SegCPlayLength";
            this.SegCPlayLength.Visible = false;
            this.SegDDescription.Name = "SegDDescription";
            this.SegDDescription.Visible = false;
            this.SegDIndex.Name = "SegDIndex";
            this.SegDIndex.Visible = false;
            this.SegDWavFile.Name = "SegDWavFile";
            this.SegDWavFile.Visible = false;
            this.SegDPlayLength.Name = "SegDPlayLength";
            this.SegDPlayLength.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox4.Controls.Add(this.dataGridViewSounder);
            this.groupBox4.Location = new Point(536, 592);
            this.groupBox4.Size = new Size(696, 160);
            this.groupBox4.Text = "Sounder";
            // 
            // dataGridViewSounder
            // 
            this.dataGridViewSounder.AllowUserToAddRows = false;
            this.dataGridViewSounder.AllowUserToDeleteRows = false;
            this.dataGridViewSounder.Columns.AddRange(new DataGridViewColumn[] {
            this.SSA,
            this.SSB,
            this.SSC,
            this.SSD,
            this.SSADescription,
            this.SSAIndex,
            this.SSAWavFile,
            this.SSAPlayLength,
            this.SSBDescription,
            this.SSBIndex,
            this.SSBWavFile,
            this.SSBPlayLength,
            this.SSCDescription,
            this.SSCIndex,
            this.SSCWavFile,
            this.SSCPlayLength,
            this.SSDDescription,
            this.SSDIndex,
            this.SSDWavFile,
            this.SSDPlayLength});
            this.dataGridViewSounder.ContextMenuStrip = this.contextMenuStripSounder;
            this.dataGridViewSounder.Dock = DockStyle.Fill;
            this.dataGridViewSounder.Name = "dataGridViewSounder";
            this.dataGridViewSounder.ReadOnly = true;
            this.dataGridViewSounder.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridViewSounder_CellMouseDown);
            this.dataGridViewSounder.CellMouseEnter += new DataGridViewCellEventHandler(this.dataGridViewSounder_CellMouseEnter);
            this.SSA.HeaderText = "Segment A";
            this.SSA.Name = "SSA";
            this.SSA.Width = 150;
            this.SSB.HeaderText = "Segment B";
            this.SSB.Name = "SSB";
            this.SSB.Width = 150;
            this.SSC.HeaderText = "Segment C";
            this.SSC.Name = "SSC";
            this.SSC.Width = 150;
            this.SSD.HeaderText = "Segment D";
            this.SSD.Name = "SSD";
            this.SSD.Width = 150;
            this.SSADescription.Name = "SSADescription";
            this.SSADescription.Visible = false;
            this.SSAIndex.Name = "SSAIndex";
            this.SSAIndex.Visible = false;
            this.SSAWavFile.Name = "SSAWavFile";
            this.SSAWavFile.Visible = false;
            this.SSAPlayLength.Name = "SSAPlayLength";
            this.SSAPlayLength.Visible = false;
            this.SSBDescription.Name = "SSBDescription";
            this.SSBDescription.Visible = false;
            this.SSBIndex.Name = "SSBIndex";
            this.SSBIndex.Visible = false;
            this.SSBWavFile.Name = "SSBWavFile";
            this.SSBWavFile.Visible = false;
            this.SSBPlayLength.Name = "SSBPlayLength";
            this.SSBPlayLength.Visible = false;
            this.SSCDescription.Name = "SSCDescription";
            this.SSCDescription.Visible = false;
            this.SSCIndex.Name = "SSCIndex";
            this.SSCIndex.Visible = false;
            this.SSCWavFile.Name = "SSCWavFile";
            this.SSCWavFile.Visible = false;
            this.SSCPlayLength.Name = "SSCPlayLength";
            this.SSCPlayLength.Visible = false;
            this.SSDDescription.Name = "SSDDescription";
            this.SSDDescription.Visible = false;
            this.SSDIndex.Name = "SSDIndex";
            this.SSDIndex.Visible = false;
            this.SSDWavFile.Name = "SSDWavFile";
            this.SSDWavFile.Visible = false;
            this.SSDPlayLength.Name = "SSDPlayLength";
            this.SSDPlayLength.Visible = false;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "dfu";
            this.saveFileDialog1.Filter = "DFU files (*.dfu)|*.dfu";
            // 
            // Form1
            // 
            this.ClientSize = new Size(1240, 760);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBoxSounderStatus);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "TorlaTec Sounder Programmer";
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new EventHandler(this.Form1_Load);
        }
    }
}
