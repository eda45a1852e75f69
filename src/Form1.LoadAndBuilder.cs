using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Linq;

namespace TorlaTec
	{ // start of namespace
    public partial class Form1 : Form
        { // start of Form1 partial class

        /// <summary>
        /// A filter value of "%" is the SQL LIKE wildcard and matches every row, which is how an
        /// unchecked filter is switched off.
        /// </summary>
        string messageGender = "%";
        string messageApplication = "%";
        string messageCertification = "%";
        string messageLanguage = "%";
        string messageDescription = "%";
  
        private void checkBoxGender_CheckedChanged(object sender, EventArgs e)
            { //start of check box gender
            if (checkBoxGender.Checked == true)
                { // set gender combo box to visible
                comboBoxGender.SelectedIndex = 0;
                comboBoxGender.Visible = true;
                messageGender = comboBoxGender.Text;
                messageSort();
                } // end of set gender combo box to visible
            else
                { // set gender combo box to not visible
                comboBoxGender.Visible = false;
                messageGender = "%";
                messageSort();
                } // emd of set gender combo box to not visible
            } // end of check box gender
        
        private void comboBoxGender_SelectedIndexChanged(object sender, EventArgs e)
            { // start of combo box gender event
            messageGender = comboBoxGender.Text;
            messageSort();
            // Focus moves back to the tab control so the combo box does not keep receiving
            // keystrokes or wheel changes.
            tabControlSearch.Focus();
            
            } // end of combo box gender event
        
        private void checkBoxApplication_CheckedChanged(object sender, EventArgs e)
            { //start of check box application
            if (checkBoxApplication.Checked == true)
                { // set application combo box to visible
                comboBoxApplication.SelectedIndex = 0;
                comboBoxApplication.Visible = true;
                messageApplication = comboBoxApplication.Text;
                messageSort();
                } // end of set application combo box to visible
            else
                { // set application combo box to not visible
                comboBoxApplication.Visible = false;
                messageApplication = "%";
                messageSort();
                } // end of set aplication combo box to not visible
            } // end of check box application
        
        private void comboBoxApplication_SelectedIndexChanged(object sender, EventArgs e)
            { // start of combo box application event
            messageApplication = comboBoxApplication.Text;
            messageSort();
            tabControlSearch.Focus();
            } // end of comobo box application event

        private void checkBoxCertification_CheckedChanged(object sender, EventArgs e)
            { //start of check box certification
            if (checkBoxCertification.Checked == true)
                { // set certification combo box to visible
                comboBoxCertification.SelectedIndex = 0;
                comboBoxCertification.Visible = true;
                messageCertification = comboBoxCertification.Text;
                messageSort();
                } // end of set certification combo box to visible
            else
                { // set certification combo box to not visible
                comboBoxCertification.Visible = false;
                messageCertification = "%";
                messageSort();
                } // end of set certification combo box to not visible
            } // end of check box certification
        
        private void comboBoxCertification_SelectedIndexChanged(object sender, EventArgs e)
            { // start of combo box certification event
            messageCertification = comboBoxCertification.Text;
            messageSort();
            tabControlSearch.Focus();
            } // end of comobo box certification event

        private void checkBoxLanguage_CheckedChanged(object sender, EventArgs e)
            { //start of check box language
            if (checkBoxLanguage.Checked == true)
                { // set language combo box to visible
                // Language defaults to the second list entry, while the other filters default to
                // the first.
                comboBoxLanguage.SelectedIndex = 1;
                comboBoxLanguage.Visible = true;
                messageLanguage = comboBoxLanguage.Text;
                messageSort();
                } // end of set language combo box to visible
            else
                { // set language combo box to not visible
                comboBoxLanguage.Visible = false;
                messageLanguage = "%";
                messageSort();
                } // end of set language combo box to not visible
            } // end of check box language
        
        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
            { // start of combo box language event
            messageLanguage = comboBoxLanguage.Text;
            messageSort();
            tabControlSearch.Focus();
            } // end of comobo box language event

        private void checkBoxDescription_CheckedChanged(object sender, EventArgs e)
            { //start of check box description
            if (checkBoxDescription.Checked == true)
                { // set text box search descripion to visible
                textBoxSearchDescription.Visible = true;
                // The description filter is wrapped in % on both sides so it matches the text
                // anywhere in the description.
                messageDescription = "%" + textBoxSearchDescription.Text + "%";
                messageSort();
                } // end of set text box search description to visible
            else
                { // set text box search description to not visible   
                textBoxSearchDescription.Visible = false;
                messageDescription = "%";
                messageSort();
                } // end of set text box search description to not visible
            } // end of check box description

        private void textBoxSearchDescription_TextChanged(object sender, EventArgs e)
            { // start of text box search description event
            messageDescription = "%" + textBoxSearchDescription.Text + "%";
            messageSort();
            } // end of text box search description event

        /// <summary>
        /// Refills the message query with all five filters and the customer name. Errors are shown
        /// to the user and the previous results remain.
        /// </summary>
        private void messageSort()
            { // start of message sort method
            try
                { // start of try
                message_Table_QueryTableAdapter.FillBy(telririo_Main_DatabaseDataSet.Message_Table_Query, 
                    messageGender, 
                    messageApplication, 
                    messageCertification, 
                    messageLanguage, 
                    messageDescription,
                    Customer);
                } // end of try
            catch (Exception messageError)
                { //start of catch
                MessageBox.Show(messageError.Message);
                } // end of catch
            } // end of message sort method

       
       
        string SounderType = "%";
        public int SounderID = 0;
        public int SounderMaxMessages = 0;
        public int SounderMaxFiles = 0;
        public int SounderProductID = 0;

        private System.ComponentModel.IContainer components = null;

        String ProjectName = "%";
        String Segment = "%";
        String SelectedProgramSet = "";

        public Form1()
            {
            InitializeComponent();
            PlayList = new Queue<string>();
            }


		private void Form1_Load(object sender, EventArgs e)
			{ // start of functon
			string connectionString = Properties.Settings.Default.Telririo_Main_DatabaseConnectionString;
			Customer_TableTableAdapter.Connection.ConnectionString = connectionString;
			Customer_TableTableAdapter.Fill(telririo_Main_DatabaseDataSet.Customer_Table);

			program_Set_XRefTableAdapter.Connection.ConnectionString = connectionString;
			program_Set_XRefTableAdapter.Fill(telririo_Main_DatabaseDataSet.Program_Set_XRef);

			program_Set_Table_Query1TableAdapter.Connection.ConnectionString = connectionString;
			program_Set_Table_Query1TableAdapter.Fill(telririo_Main_DatabaseDataSet.Program_Set_Table_Query1, "");

			sequence_TableTableAdapter.Connection.ConnectionString = connectionString;
			sequence_TableTableAdapter.Fill(telririo_Main_DatabaseDataSet.Sequence_Table);

			project_TableTableAdapter.Connection.ConnectionString = connectionString;
			project_TableTableAdapter.Fill(telririo_Main_DatabaseDataSet.Project_Table);

			program_Set_Table_QueryTableAdapter.Connection.ConnectionString = connectionString;
			program_Set_Table_QueryTableAdapter.Fill(telririo_Main_DatabaseDataSet.Program_Set_Table_Query, Customer);

			language_TableTableAdapter.Connection.ConnectionString = connectionString;
			language_TableTableAdapter.Fill(telririo_Main_DatabaseDataSet.Language_Table);

			certification_TableTableAdapter.Connection.ConnectionString = connectionString;
			certification_TableTableAdapter.Fill(telririo_Main_DatabaseDataSet.Certification_Table);

			application_TableTableAdapter.Connection.ConnectionString = connectionString;
			application_TableTableAdapter.Fill(telririo_Main_DatabaseDataSet.Application_Table);

			gender_TableTableAdapter.Connection.ConnectionString = connectionString;
			gender_TableTableAdapter.Fill(telririo_Main_DatabaseDataSet.Gender_Table);

            tones_Selection_QueryTableAdapter.Connection.ConnectionString = connectionString;
            //show the form so we can see it while waiting for the password
            this.Show();
			// 2nd form to check the password
			FormPassword passwordForm = new FormPassword();
			bool passwordCorrect = false;
			do
				{
				if (passwordForm.ShowDialog() == DialogResult.OK)
					{
					// The loop compares the entered password against every customer row. If two
					// rows share a password, the last matching row sets CustomerID.
					foreach (DataRow row in telririo_Main_DatabaseDataSet.Customer_Table)
						{
						if (passwordForm.CustomerPassword == row["Password"].ToString())
							{
							CustomerID = Convert.ToInt16(row["ID"].ToString());
							passwordCorrect = true;
							}
						}
					if (passwordCorrect == false)
						{
						MessageBox.Show(this, "Invalid Password - Try Again", "Password Error", 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				else
					{
					// Cancelling the dialog ends the process at once, before any
					// customer-dependent data is loaded.
					Environment.Exit(0);
					}

				} while (passwordCorrect == false);

			// get the customers name
			DataRow CustomerRow = telririo_Main_DatabaseDataSet.Customer_Table.Rows.Find(CustomerID);
			// CustomerRow comes from Rows.Find, which needs ID to be the table's primary key. A
			// missing key returns null and throws here.
			Customer = CustomerRow["Customer"].ToString();
            // get the customer building id code for the hex file.
            CustomerVendorID = Convert.ToUInt16(CustomerRow["Vendor id"].ToString(), 16);

            message_TableTableAdapter.Connection.ConnectionString = connectionString;
            message_TableTableAdapter.Fill(telririo_Main_DatabaseDataSet.Message_Table, CustomerID);

            message_Table_QueryTableAdapter.Connection.ConnectionString = connectionString;
            message_Table_QueryTableAdapter.Fill(telririo_Main_DatabaseDataSet.Message_Table_Query, Customer);

            sounder_Type_TableTableAdapter.Connection.ConnectionString = connectionString;
            sounder_Type_TableTableAdapter.Fill(telririo_Main_DatabaseDataSet.Sounder_Type_Table, Customer);

            WavFilePath = Properties.Settings.Default.Wav_File_Path;
            // Customer names not listed here leave sequenceTimeMax at its initial value.
            switch (Customer)
                { // start of switch Customer
                case "Ixdalin":
                    //set the max time to play the total message list to 29 seconds
                    sequenceTimeMax = new TimeSpan(0, 0, 29);
                    //change the tab1 label to orange
                    pictureBox3.Visible = true;
                    // This warning appears only for the 29-second customer, and that customer
                    // cannot add or delete rows, so the 32-row layout stays fixed.
                    MessageBox.Show(this, "Disconnect the device from the LSN loop before the device is connected through an USB port\r\n\r\nNOTE: Only default program set is compliant with EN54-3", "Sounder Connection Warning",
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeleteSequencetoolStripMenuItem.Visible = false;
                    AddSequencetoolStripMenuItem.Visible = false;
                    break;
                    //set the max time to play the total message list to 2 minutes 8 seconds
                case "Syleza":
                    sequenceTimeMax = new TimeSpan(0, 2, 8);
                    //change the tab1 label to orange
                    pictureBox1.Visible = true;
                    //change the tab2 label to black, while indicate Ixdalin only message are included in the Full_130 program set
                    pictureBox2.Visible = true;
                    break;
                } // end of switch Customer

            // The first sounder type row is used as the default before the user picks one. An
            // empty table throws here.
            DataRow SounderSelected = telririo_Main_DatabaseDataSet.Sounder_Type_Table.Rows[0];
            SounderType = SounderSelected["Sounder Type"].ToString();
            SounderID = (int)SounderSelected["ID"];
            SounderMaxMessages = (int)SounderSelected["Max Messages"];
            SounderProductID = Convert.ToInt16(SounderSelected["Product id"].ToString(), 16);

            // SelectSounder must run after the sounder fields are set, so a cancelled dialog still
            // leaves a valid type in the toolbar.
            SelectSounder();

			// create the USB DFU functions
			dfu = new DFUInterface();
			// link to the event handles in the Form1 code
			dfu.EventSounderStatus += new EventHandler<StateEventArgs>(form1OnSounderState);
            dfu.EventSounderConnectionState += new EventHandler<ConectionEventArgs>(form1OnSounderConnection);
			// get a handle to the USB DFU device
			dfu.GetDevice();

            // The grid must be filled after the DFU handlers are attached and after sequenceTimeMax
            // is set, because both loaders recalculate play time and warnings.
            if (Customer == "Ixdalin")
                {
                loadIxdalinBlankSequence();
                }
            else
                {
                sequenceBuilderAddSequence();
                }
			} // end of functon

        private void selectSounderToolStripMenuItem_Click(object sender, EventArgs e)
            {
            SelectSounder();
            }

        /// <summary>
        /// If the dialog is cancelled, the current sounder and tone list stay unchanged, but the
        /// toolbar text is still refreshed.
        /// </summary>
        private void SelectSounder()
            {
            FormSelectSounder dialogForm = new FormSelectSounder(Customer);
            if (dialogForm.ShowDialog() == DialogResult.OK)
                {
                SounderID = dialogForm.SounderID; //get the sounder ID from the database after the select button is pressed
                // Sounder Type, Max Messages and Product id are re-read for the chosen type.
                DataRow SounderTypeRow = telririo_Main_DatabaseDataSet.Sounder_Type_Table.Rows.Find(SounderID);
                SounderType = SounderTypeRow["Sounder Type"].ToString();
                SounderMaxMessages = (int)SounderTypeRow["Max Messages"];
                SounderProductID = Convert.ToInt16(SounderTypeRow["Product id"].ToString(), 16);
                tones_Selection_QueryTableAdapter.FillBy(telririo_Main_DatabaseDataSet.Tones_Selection_Query, SounderType);
                programSort();

                }
            toolStripTextBoxSounderType.Text = SounderType;
            }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
            {
            Application.Exit();
            }

        private void dataGridViewSequenceBuilder_MouseClick(object sender, MouseEventArgs e)
            {
            if (e.Button == MouseButtons.Right)
                {
                Point pt = dataGridViewSequenceBuilder.PointToScreen(e.Location);
                contextMenuStripSequenceBuilder.Show(pt);
                }
            }

        private void DeleteSequencetoolStripMenuItem_Click(object sender, EventArgs e)
            {
            // Rows are removed one at a time from the front of SelectedRows, since removing a row
            // changes the collection. The loop stops when none remain.
            if (dataGridViewSequenceBuilder.SelectedRows.Count > 0)
                {
                do
                    {
                    dataGridViewSequenceBuilder.Rows.Remove(dataGridViewSequenceBuilder.SelectedRows[0]);
                    } while (dataGridViewSequenceBuilder.SelectedRows.Count > 0);

                dataGridViewSequenceBuilder.ClearSelection();
                // Row header numbers are rebuilt after removal so they stay 1-based and
                // contiguous.
                addRowIndex(dataGridViewSequenceBuilder);
                }
            
            }

        private void AddSequencetoolStripMenuItem_Click(object sender, EventArgs e)
            {
            sequenceBuilderAddSequence();
            }

        private void sequenceBuilderAddSequence()
            {
            
            // The grid holds at most 32 rows, and a call at the limit does nothing.
            if (dataGridViewSequenceBuilder.Rows.Count < 32)
                {
                dataGridViewSequenceBuilder.Rows.Add();
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegAIndex"].Value = 1;
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegA"].Value = "B";
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegAPlayLength"].Value = new DateTime(0);
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegADescription"].Value = "Blank Segment";
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegAWavFile"].Value = "";

                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegBIndex"].Value = 1;
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegB"].Value = "B";
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegBPlayLength"].Value = new DateTime(0);
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegBDescription"].Value = "Blank Segment";
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegBWavFile"].Value = "";

                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegCIndex"].Value = 1;
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegC"].Value = "B";
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegCPlayLength"].Value = new DateTime(0);
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegCDescription"].Value = "Blank Segment";
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegCWavFile"].Value = "";

                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegDIndex"].Value = 1;
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegD"].Value = "B";
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegDPlayLength"].Value = new DateTime(0);
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegDDescription"].Value = "Blank Segment";
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegDWavFile"].Value = "";

                addRowIndex(dataGridViewSequenceBuilder);
                dataGridViewCalculateSequencePlayLength();
                IxdalinSequenceCheck();
                }
            }

        /// <summary>
        /// Fills the grid to exactly 32 rows. Only the 32nd row gets the fixed tone message in
        /// segment A, using index 62, code M0029 and a one-minute length; every other segment is
        /// blank.
        /// </summary>
        private void loadIxdalinBlankSequence()
            {
            do
                {
                dataGridViewSequenceBuilder.Rows.Add();
                // This is true only on the final pass, because the loop adds one row per pass and
                // stops at 32.
                if (dataGridViewSequenceBuilder.Rows.Count == 32)
                    {
                    // The hard-coded index must stay consistent with the database message it
                    // stands for, since createBinaryFile collects it into the ID list like any
                    // other index.
                    dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegAIndex"].Value = 62; //set it to a hardcode from the boardr, cause twinkle is not in the seg A list
                    dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegA"].Value = "M0029";
                    dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegAPlayLength"].Value = new DateTime(1,1,1,0,1,0);
                    dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegADescription"].Value = "BMW Tone";
                    dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegAWavFile"].Value = "BMW4step.wav";
                    }
                else
                    {
                    dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegAIndex"].Value = 1;
                    dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegA"].Value = "B";
                    dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegAPlayLength"].Value = new DateTime(0);
                    dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegADescription"].Value = "Blank Segment";
                    dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegAWavFile"].Value = "";
                    }
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegBIndex"].Value = 1;
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegB"].Value = "B";
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegBPlayLength"].Value = new DateTime(0);
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegBDescription"].Value = "Blank Segment";
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegBWavFile"].Value = "";

                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegCIndex"].Value = 1;
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegC"].Value = "B";
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegCPlayLength"].Value = new DateTime(0);
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegCDescription"].Value = "Blank Segment";
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegCWavFile"].Value = "";

                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegDIndex"].Value = 1;
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegD"].Value = "B";
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegDPlayLength"].Value = new DateTime(0);
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegDDescription"].Value = "Blank Segment";
                dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.Rows.Count - 1].Cells["SegDWavFile"].Value = "";

                } while (dataGridViewSequenceBuilder.Rows.Count < 32);

                addRowIndex(dataGridViewSequenceBuilder);
                dataGridViewCalculateSequencePlayLength();
                IxdalinSequenceCheck();
            }



        private void deleteCellToolStripMenuItem_Click(object sender, EventArgs e)
            {
            if ((dataGridViewSequenceBuilder.SelectedRows.Count == 0) && (dataGridViewSequenceBuilder.SelectedCells.Count > 0))
                {
                // Any selected cell in row 32 blocks the whole deletion.
                if ((Customer == "Ixdalin") && (dataGridViewSequenceBuilder.SelectedCells.Cast<DataGridViewCell>().Any(c => c.RowIndex == 31)))
                    {
                    MessageBox.Show(this, "Cannot Delete Segments in Row 32", "Protected Sequence",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                else
                    {
                    for (int i = 0; i < dataGridViewSequenceBuilder.SelectedCells.Count; i++)
                        {
                        // The PlayLength column is skipped because it has no Description, Index,
                        // WavFile or PlayLength sibling columns to reset.
                        if (dataGridViewSequenceBuilder.Columns[dataGridViewSequenceBuilder.SelectedCells[i].ColumnIndex].Name != "PlayLength")
                            {
                            dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.SelectedCells[i].RowIndex].Cells[dataGridViewSequenceBuilder.SelectedCells[i].ColumnIndex].Value = "B";
                            dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.SelectedCells[i].RowIndex].Cells[dataGridViewSequenceBuilder.SelectedCells[i].ColumnIndex].Style.BackColor = Color.White;
                            // This works only for the segment code columns (SegA to SegD), whose
                            // names prefix the sibling column names.
                            String columnNameType = dataGridViewSequenceBuilder.Columns[dataGridViewSequenceBuilder.SelectedCells[i].ColumnIndex].Name;
                            dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.SelectedCells[i].RowIndex].Cells[columnNameType + "Description"].Value = "Blank Segment";
                            dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.SelectedCells[i].RowIndex].Cells[columnNameType + "Index"].Value = 1;
                            dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.SelectedCells[i].RowIndex].Cells[columnNameType + "WavFile"].Value = "";
                            dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.SelectedCells[i].RowIndex].Cells[columnNameType + "PlayLength"].Value = new DateTime(0);
                            }
                        }
                    }
                }
            
            // Recalculation runs even when nothing was deleted, which also clears the selection.
            dataGridViewSequenceBuilder.ClearSelection();
            dataGridViewCalculateSequencePlayLength();
            IxdalinSequenceCheck();
            }

        private void addRowIndex(DataGridView dgr)
            {
            foreach (DataGridViewRow row in dgr.Rows)
                {
                // The header shows a 1-based row number, so row index 31 displays as 32.
                row.HeaderCell.Value = (row.Index + 1).ToString();
                }
            }

        /// <summary>
        /// Sums the four segment lengths of every row into the PlayLength column and colours any
        /// row over sequenceTimeMax. For the 29-second customer it also flags single segments over
        /// 11 seconds. It returns true if any warning remains set.
        /// </summary>
        private bool dataGridViewCalculateSequencePlayLength()
            {
            DateTime tempTime;
            TimeSpan sumTime;
            TimeSpan tempSpan;
            TimeSpan longMessageTime = new TimeSpan(0, 0, 11);  //set the max time for a message at 11 seconds
            Boolean warningMessage = false; ;


            if (dataGridViewSequenceBuilder.RowCount > 0)
                {
                foreach (DataGridViewRow row in dataGridViewSequenceBuilder.Rows)
                    {
                    sumTime = new TimeSpan(0);
                    Boolean earlierWarning = warningMessage;

                    tempTime = Convert.ToDateTime(row.Cells["SegAPlayLength"].Value);
                    // Only the hour, minute and second of the stored DateTime count. Blank
                    // segments store new DateTime(0), so they add zero.
                    tempSpan = new TimeSpan(tempTime.Hour, tempTime.Minute, tempTime.Second);
                    sumTime = sumTime.Add(tempSpan);
                    //set a warning is a message is to long (only on ixdalin sounders)
                    if ((Customer == "Ixdalin") && (tempSpan.CompareTo(longMessageTime) > 0))
                        {
                        row.Cells["SegA"].Style.BackColor = Color.Red;
                        warningMessage = true;
                        }
                    //more ixdalin special rules
                    if (Customer == "Ixdalin")
                        {
                        //special case if segment A contains twinkle (M0029) and the rest or the segment is blank, then set 
                        //the color to gray and set our warning method to false (the color is changed back to white)
                        if ((row.Cells["SegA"].Value.ToString()[0] == 'M') && 
                            (row.Cells["SegB"].Value.ToString() == "B") &&
                            (row.Cells["SegC"].Value.ToString() == "B") &&
                            (row.Cells["SegD"].Value.ToString() == "B") &&
                            (row.Index == 31))
                            {
                            row.Cells["SegA"].Style.BackColor = Color.LightGray;
                            // Only the warning this row raised for its own segment A is dropped;
                            // warnings of earlier rows stand.
                            warningMessage = earlierWarning;
                            }
                        else
                            { 
                            if (tempSpan.CompareTo(longMessageTime) > 0)
                                {
                                row.Cells["SegA"].Style.BackColor = Color.Red;
                                warningMessage = true;
                                }
                            }
                        }

                    tempTime = Convert.ToDateTime(row.Cells["SegBPlayLength"].Value);
                    tempSpan = new TimeSpan(tempTime.Hour, tempTime.Minute, tempTime.Second);
                    sumTime = sumTime.Add(tempSpan);
                    if ((Customer == "Ixdalin") && (tempSpan.CompareTo(longMessageTime) > 0))
                        {
                        row.Cells["SegB"].Style.BackColor = Color.Red;
                        warningMessage = true;
                        }

                    tempTime = Convert.ToDateTime(row.Cells["SegCPlayLength"].Value);
                    tempSpan = new TimeSpan(tempTime.Hour, tempTime.Minute, tempTime.Second);
                    sumTime = sumTime.Add(tempSpan);
                    if ((Customer == "Ixdalin") && (tempSpan.CompareTo(longMessageTime) > 0))
                        {
                        row.Cells["SegC"].Style.BackColor = Color.Red;
                        warningMessage = true;
                        }

                    tempTime = Convert.ToDateTime(row.Cells["SegDPlayLength"].Value);
                    tempSpan = new TimeSpan(tempTime.Hour, tempTime.Minute, tempTime.Second);
                    sumTime = sumTime.Add(tempSpan);
                    if ((Customer == "Ixdalin") && (tempSpan.CompareTo(longMessageTime) > 0))
                        {
                        row.Cells["SegD"].Style.BackColor = Color.Red;
                        warningMessage = true;
                        }
                    // For example, segments of 0:00:10, 0:00:12, 0:00 and 0:00 give "00:00:22",
                    // which is under a 29-second limit.
                    row.Cells["PlayLength"].Value = sumTime.ToString();
                    // if the total play time is to long then display a warning, determined by the customer
                    // 3 exceptions of test tone on a ixdalin machine, special case
                    if (sumTime.CompareTo(sequenceTimeMax) > 0 && 
                        !((Customer == "Ixdalin") &&
                        (row.Cells["SegA"].Value.ToString()[0] == 'M') &&
                        (row.Cells["SegB"].Value.ToString() == "B") &&
                        (row.Cells["SegC"].Value.ToString() == "B") &&
                        (row.Cells["SegD"].Value.ToString() == "B") &&
                        (row.Index == 31)))
                        {
                        row.Cells["PlayLength"].Style.BackColor = Color.Red;
                        row.Cells["PlayLength"].Style.ForeColor = Color.White;
                        warningMessage = true;
                        }
                    else
                        {
                        // Colours are reset only for the PlayLength cell. Segment cells set to red
                        // stay red until deleteCell resets them.
                        row.Cells["PlayLength"].Style.BackColor = Color.White;
                        row.Cells["PlayLength"].Style.ForeColor = Color.Black;
                        }
                    }
                dataGridViewSequenceBuilder.Refresh();
                }
            return warningMessage;
            }

        /// <summary>
        /// Counts distinct message codes starting with 'M' across all four segments. Blanks, tones,
        /// null cells and empty cells are not counted.
        /// </summary>
        private int numberOfUniqueMessages()
            {
            List<String> messages = new List<String>();
            String[] segments = {"SegA", "SegB", "SegC", "SegD" };
            String tempMessage;

            foreach (DataGridViewRow row in dataGridViewSequenceBuilder.Rows)
                {
                foreach (String seg in segments)
                    {
                    //here is a null exceptions to stop error from clearing a whole row
                    if (row.Cells[seg].Value != null)
                        {
                        //change the value of the segment from an object to a string to make it easy to manipulate with standard c# functions
                        tempMessage = row.Cells[seg].Value.ToString();
                        // skip any segment with a length of 0
                        if (tempMessage != "")
                            {
                            //skip the letter B which represents a blank segment
                            if ((tempMessage != "") && (tempMessage[0] == 'M') && (!messages.Contains(tempMessage)))
                                {
                                messages.Add(row.Cells[seg].Value.ToString());
                                }
                            }
                        }
                    }
                }
            return messages.Count;
            }

        /// <summary>
        /// Encodes dataGridViewSelectedSet into the text sequence string and wav list passed to
        /// DFUFiles.Write. It returns true only if every referenced wav file exists under
        /// WavFilePath and the write succeeds.
        /// </summary>
        private bool createBinaryFile()
            {
            List<int> calculatedMessages = new List<int>(); //this is a place holder for messages used, in order to convert the message ID to the new software ID
            List<String> wavFileList = new List<String>(); //this is a place holder for wav files
            List<int> messageIDList = new List<int>(); //clean message ID list from the selected set
            String[] storageArray = new String[] { "SegmentA", "SegmentB", "SegmentC", "SegmentD" };
            String binaryString = "";
            Boolean noErrors = true;
            Boolean fileCreated = false;

            //add DFU file creat here
            DFUFiles tempFile = new DFUFiles(CustomerID, "Test");
            

            // The sounder grid is cleared even when the method later returns false.
            dataGridViewSounder.Rows.Clear();
            foreach (DataGridViewRow selectedSetRow in dataGridViewSelectedSet.Rows)
                {
 
                foreach (String columnName in storageArray)
                    {
                    int tempMessageID; // need this int for lambda expression

                    //read the datagrid by clean cell values, clean cell values have no object type issues
                    String tempMessage = selectedSetRow.Cells[columnName].Value.ToString();
                    tempMessageID = (int)selectedSetRow.Cells[columnName + "Index"].Value;
                    String tempWavFile = selectedSetRow.Cells[columnName + "WavFile"].Value.ToString();

                    // Every segment's index is recorded, including blanks (index 1) and tones, so
                    // the ID list keeps four entries per row in grid order.
                    messageIDList.Add(tempMessageID);
                    //code to create the message/wav file list - bypass tone M - 5
                    if ((tempMessage != "") && 
                        (tempMessage[0] == 'M') && 
                        (!calculatedMessages.Contains(tempMessageID)))
                        {
                        calculatedMessages.Add(tempMessageID);
                        wavFileList.Add(tempWavFile);

                        // A missing wav file does not stop the loop. It clears noErrors, so the
                        // whole grid is still encoded but no file is written.
                        if (!File.Exists(WavFilePath + tempWavFile))
                            {
                            noErrors = false;
                            }
                        }

                    // This reads the first character of the segment code. An empty code would
                    // throw here, because the earlier empty check only guards the wav-list branch.
                    switch (tempMessage[0])
                        {
                        case 'M':
                            //look up the message by ID but look at the wav file index content, now it goes through an index
                            int messageIDIndex = calculatedMessages.FindIndex(x => x == tempMessageID);
                            // The index written is the message's position in calculatedMessages,
                            // not its database ID, so the first distinct message becomes "M00",
                            // the next "M01", and so on. A message repeated later in the grid
                            // reuses its first index. For example, IDs 62, 7, 62 produce M00, M01,
                            // M00.
                            binaryString += "M" + (messageIDIndex).ToString("00");
                            break;
                        case 'T':
                            binaryString += tempMessage;
                            break;
                        default:
                            binaryString += "BBB";
                            break;
                        }

                    // this turns a comma, or and end of line chracther into binaryString
                    if (columnName == "SegmentD")
                        {
                        // Each grid row becomes one text line of four three-character fields. For
                        // example, a row of M00, blank, blank, blank gives "M00,BBB,BBB,BBB\n".
                        binaryString += "\n";
                        }
                    else
                        {
                        binaryString += ",";
                        }


                    }
                    

                }
            // Writing needs at least one segment in the grid. With no rows, messageIDList is empty
            // and the method returns false.
            if (noErrors && messageIDList.Count > 0)
                {
                // add call to creat the DFU file
            if (tempFile.Write(wavFileList, messageIDList, binaryString, SounderMaxMessages))
                    {
                    fileCreated = true;
                    }
                }                  

            return fileCreated;
            }

        private void toolStripMenuItemProgramSounder_Click(object sender, EventArgs e)
            {
            // The error codes show the failing step: 004 means the file was not created, 003 means
            // there is no DFU interface, 002 means the DFU file was not built, and 001 means the
            // upgrade did not start.
            if (createBinaryFile())
                {
                String tempFilePathString = Properties.Settings.Default.DFU_File_Path;
                if (dfu != null)
                    {
                    // The firmware text file must already exist at the settings path, because
                    // createBinaryFile is what writes it before this step runs.
                    if (dfu.CreateDfuFile(tempFilePathString + "temp.ful", tempFilePathString + "temp.dfu", "Syleza Sounder", (UInt16)SounderProductID, (UInt16)CustomerVendorID, 512))
                        {
                        if (dfu.Upgrade(tempFilePathString + "temp.dfu", 0x0001))
                            {
                            formProgramProgress secondForm = new formProgramProgress(ref dfu);
                            secondForm.ShowDialog();
                            secondForm.Dispose();
                            }
                        else
                            {
                            MessageBox.Show(this, "Error Code 001", "Programming Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    else
                        {
                        MessageBox.Show(this, "Error Code 002", "Programming Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                else
                    {
                    MessageBox.Show(this, "Error Code 003", "Programming Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            else
                {
                MessageBox.Show(this, "Error Code 004", "Programming Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    } // end of namespace
