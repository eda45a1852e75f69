/*
 * Ties the main form to a sounder device and to program-set searches. The checkbox, combo box and
 * text box handlers set the ProjectName and Segment filters, and each then calls programSort to
 * refill the program-set query. Opening a set fills a second query and colours its segment cells.
 * Windows device-change messages make dfu look for the device again, and the dfu connection and
 * state events update the status box, the sounder grid and the Program Sounder menu item. In both
 * places that enable that menu item, it needs rows in the selected set and a recognised sounder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Text;
using TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters;
using TorlaTec.Properties;

namespace TorlaTec
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Windows DBT_ event codes carried in the WParam of WM_DEVICECHANGE; WndProc acts only on
        /// DBT_DEVICEARRIVAL and DBT_DEVNODES_CHANGED.
        /// </summary>
        private enum DeviceManagement
        {
            DBT_CONFIGCHANGECANCELED = 0x0019,
            DBT_CONFIGCHANGED = 0x0018,
            DBT_CUSTOMEVENT = 0x8006,
            DBT_DEVICEARRIVAL = 0x8000,
            DBT_DEVICEQUERYREMOVE = 0x8001,
            DBT_DEVICEQUERYREMOVEFAILED = 0x8002,
            DBT_DEVICEREMOVECOMPLETE = 0x8004,
            DBT_DEVICEREMOVEPENDING = 0x8003,
            DBT_DEVICETYPESPECIFIC = 0x8005,
            DBT_DEVNODES_CHANGED = 0x0007,
            DBT_QUERYCHANGECONFIG = 0x0017,
            DBT_USERDEFINED = 0xFFFF
        }


        /************************************** Form1_FormClosing ***************************************/
        // close the form
        /************************************************************************************************/
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // dfu can be null here, as in every other handler, so closing is skipped when no
            // interface was created.
            if (dfu != null)
            {
                dfu.CloseDFUInterface();      // Unregister/Close device and close thread.
            }
        }

        /***************************************** WndProc ***********************************************/
        // Handle messages
        /*************************************************************************************************/
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0219)    // WM_DEVICECHANGE
            {
                int devType;
                // For WM_DEVICECHANGE, the event code comes in WParam; any other code falls
                // through to the base handler.
                switch ((int)m.WParam)
                {
                    case (int) DeviceManagement.DBT_DEVICEARRIVAL:
                        // LParam points to a DEV_BROADCAST_HDR, and its second 32-bit field, at
                        // byte offset 4, is the device type.
                        devType = Marshal.ReadInt32(m.LParam, 4);
                         break;
                    case (int) DeviceManagement.DBT_DEVNODES_CHANGED:    // notification from Windows Device manager
                        if (dfu != null)
                        {
                            dfu.GetDevice();                        // a new Device has been plugged or unplugged
                        }
                        break;
                }
            }
            // Every message, including the device-change ones handled above, still goes on to the
            // base Form handler.
            base.WndProc(ref m);
        }

        /************************************* comboBoxProject_SelectedIndexChanged ***************************/
        // Select task assignments for specific project from program_set list
        /*************************************************************************************************/
        private void comboBoxProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text becomes the project filter. After the refill, focus moves to the
            // search tabs.
            ProjectName = comboBoxProject.Text;
            programSort();
            tabControlSearch.Focus();
        }

        /************************************* textBoxSegment_TextChanged *********************************/
        // select task sequence from program_set table
        /*************************************************************************************************/
        private void textBoxSegment_TextChanged(object sender, EventArgs e)
        {
            // The typed text is wrapped in wildcards, so "A1" becomes "%A1%" and an empty box
            // gives "%%", which matches any segment.
            Segment = "%" + textBoxSegment.Text + "%";
            programSort();
        }

        /******************************** checkBoxProject_CheckedChanged *********************************/
        // select project name from program_set table
        /**************************************************************************************************/
        private void checkBoxProject_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxProject.Checked)
            {
                // If the box is checked but the combo has no items, nothing happens: the combo
                // stays hidden, ProjectName keeps its old value and no refill runs.
                if (comboBoxProject.Items.Count > 0)  // make sure their are items to show
                {
                    comboBoxProject.SelectedIndex = 0;
                   comboBoxProject.Visible = true;
                   ProjectName = comboBoxProject.Text;
                   programSort();
                }
            }
            else
            {
                comboBoxProject.Visible = false;
                // A lone "%" stands for any project, so unchecking removes the project filter.
                ProjectName = "%";
                programSort();
            }
        }

        /*********************************** checkBoxSegment_CheckedChanged **************************/
        // select segment from task assignments
        /***********************************************************************************************/
        private void checkBoxSegment_CheckedChanged(object sender, EventArgs e)
        {

            // This mirrors checkBoxProject, but with a free-text filter that is wrapped in
            // wildcards the same way as textBoxSegment_TextChanged.
            if (checkBoxSegment.Checked)
            {
                textBoxSegment.Visible = true;
                Segment = "%" + textBoxSegment.Text + "%";
                programSort();
            }
            else
            {
                textBoxSegment.Visible = false;
                Segment = "%";
                programSort();

            }

        }

        /************************************** programSort **********************************************/
        // select task assignments based on selected options
        /****************************************************************************************************/
        private void programSort()
        {
            // The four filters are passed four times, in rotating orders. This argument order must
            // match the parameter order of the FillBy1 query. Each filter handler calls this
            // method after changing its field.
            program_Set_Table_QueryTableAdapter.FillBy1(telririo_Main_DatabaseDataSet.Program_Set_Table_Query,
                Customer, Segment, ProjectName, SounderType, Customer, ProjectName, SounderType,
                Segment, Customer, ProjectName, SounderType, Segment, Customer, ProjectName, SounderType, Segment);
        }

        /************************************ toolStripMenuItemOpenProgramSet_Click ***********************************/
        // open selected task assignment.
        /***************************************************************************************************************/
        private void toolStripMenuItemOpenProgramSet_Click(object sender, EventArgs e)
        {
            // These are the names of the four segment columns in the selected-set grid. Each
            // non-null cell is coloured by its first character: 'T' gives yellow, 'M' gives light
            // gray, and anything else, including an empty string, gives white.
            string[] sSegments = { "SegmentA", "SegmentB", "SegmentC", "SegmentD" };
            // The current cell of the program-set grid must hold the set name as a string, because
            // the cast fails for any other type.
            SelectedProgramSet = (string)dataGridViewProgramSet.CurrentCell.Value;
            program_Set_Table_Query1TableAdapter.Fill(telririo_Main_DatabaseDataSet.Program_Set_Table_Query1, SelectedProgramSet);

            foreach (DataGridViewRow r in dataGridViewSelectedSet.Rows)
            {
                for (int i = 0; i < sSegments.Length; i++)
                {
                    // Null cells are skipped, so they keep whatever colour they already had.
                    if (dataGridViewSelectedSet.Rows[r.Index].Cells[sSegments[i]].Value != null)
                    {
                        string str = dataGridViewSelectedSet.Rows[r.Index].Cells[sSegments[i]].Value.ToString();
                        if (str.Length > 0 && str[0] == 'T')
                        {
                            dataGridViewSelectedSet.Rows[r.Index].Cells[sSegments[i]].Style.BackColor = Color.Yellow;
                        }
                        else if (str.Length > 0 && str[0] == 'M')
                        {
                            dataGridViewSelectedSet.Rows[r.Index].Cells[sSegments[i]].Style.BackColor = Color.LightGray;
                        }
                        else
                        {
                            dataGridViewSelectedSet.Rows[r.Index].Cells[sSegments[i]].Style.BackColor = Color.White;
                        }
                    }
                }
                // Row headers are numbered from 1, so row index 0 is shown as "1".
                r.HeaderCell.Value = (r.Index + 1).ToString();
            }
            // This takes the first selected cell, which can differ from the current cell used to
            // load the set above.
            textBoxSelectedSet.Text = dataGridViewProgramSet.SelectedCells[0].Value.ToString();
            // The menu item is enabled only if the set has rows and the status box is green.
            // form1OnSounderConnection sets green only for a sounder with matching IDs.
            if ((dataGridViewSelectedSet.Rows.Count > 0) && (textBoxSounderStatus.BackColor == Color.Green))
            {
                toolStripMenuItemProgramSounder.Enabled = true;
            }
            else
            {
                toolStripMenuItemProgramSounder.Enabled = false;
            }
        }

        /*************************************** dataGridViewSelectedSet_CellMouseEnter *************************************/
        // popup time and description information for specific task
        /*********************************************************************************************************************/
        private void dataGridViewSelectedSet_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A negative index means a row or column header cell, which gets no tooltip.
            if ((e.ColumnIndex >= 0) && (e.RowIndex >= 0))
            {
                string str = "";
                string time = "";
                // The hovered column's name is used as a prefix to find its companion columns. For
                // example, "SegmentA" reads "SegmentAPlayLength" and "SegmentADescription", so
                // every hoverable column needs both.
                string sTmp = dataGridViewSelectedSet.Columns[e.ColumnIndex].Name;
                if (dataGridViewSelectedSet.Rows[e.RowIndex].Cells[sTmp + "PlayLength"].Value.ToString() != "")
                {
                    // A non-empty play length is parsed as a DateTime and shown as a long time
                    // string. An empty one shows as "unknown".
                    time = Convert.ToDateTime(dataGridViewSelectedSet.Rows[e.RowIndex].Cells[sTmp + "PlayLength"].Value.ToString()).ToLongTimeString();
                }
                else
                {
                    time = "unknown";
                }
                // The tooltip has two lines, "Time  <time>" and then the description.
                str = "Time  " + time + "\r\n" + dataGridViewSelectedSet.Rows[e.RowIndex].Cells[sTmp + "Description"].Value.ToString();   // get tool tip description
                dataGridViewSelectedSet[e.ColumnIndex, e.RowIndex].ToolTipText = str;   
            }
        }

        /******************************************** readSounderHeader *****************************************/
        // read the header for the attached sounder
        /********************************************************************************************************/
        private void readSounderHeader(string readFile)
        {
            if (dfu != null)
            {
                // This runs only when a dfu interface exists; otherwise the header read is
                // skipped.
                dfu.ReadDevice(readFile, 1, 1, 1);
            }
        }

        /*********************************************** programSounder ******************************************/
        // uses dfu interface class to check and program the dfu file into the sounder
        /**********************************************************************************************************/
        private void programSounder(string dfuFile)
        {
            // The progress form is built before the null check and is disposed either way. The
            // upgrade is started first, and ShowDialog then blocks until the progress form closes.
            formProgramProgress form2 = new formProgramProgress(ref dfu);
            if (dfu != null)
            {
                dfu.Upgrade(dfuFile, 1);
                form2.ShowDialog();
            }
            form2.Dispose();
        }

        /************************************************ general events ***************************************/
        public void form1OnSounderState(object sender, StateEventArgs e)
        {
            // Only READCOMPLETE is handled here. dfu is aborted before the read result is
            // displayed, and any other operation is ignored.
            if (e.eOperation == enSysOperation.READCOMPLETE)
            {
                dfu.Abort();
                displaySounderFile();
            }
        }

        /// <summary>
        /// Updates the status box, the sounder grid and the Program Sounder menu item when dfu
        /// reports a connection change.
        /// </summary>
        public void form1OnSounderConnection(object sender, ConectionEventArgs e)
        {
            switch (e.state)
            {
                case enConnectionState.enDisconnected:
                    textBoxSounderStatus.Text = "No Sounder Attached";
                    textBoxSounderStatus.BackColor = Color.Orange;
                    textBoxSounderStatus.ForeColor = Color.Black;
                    toolStripMenuItemProgramSounder.Enabled = false;
                    dataGridViewSounder.Rows.Clear();             // remove any infomation about the sounder
                    break;
                case enConnectionState.enAttached:
                    // An attached device counts as a sounder only when both its vendor ID and
                    // product ID match. Any other device turns the status red and disables
                    // programming.
                    if ((e.VendorId == CustomerVendorID) && (e.ProductId == SounderProductID))
                    {
                        textBoxSounderStatus.Text = "Sounder Attached";
                        textBoxSounderStatus.BackColor = Color.Green;
                        textBoxSounderStatus.ForeColor = Color.White;
                        // Even with a valid sounder, programming stays disabled until a program
                        // set with rows has been opened.
                        if (dataGridViewSelectedSet.Rows.Count > 0)
                        {
                            toolStripMenuItemProgramSounder.Enabled = true;
                        }
                        else
                        {
                            toolStripMenuItemProgramSounder.Enabled = false;
                        }
                    }
                    else
                    {
                        textBoxSounderStatus.Text = "Invalid Sounder Attached";
                        textBoxSounderStatus.BackColor = Color.Red;
                        textBoxSounderStatus.ForeColor = Color.White;
                        toolStripMenuItemProgramSounder.Enabled = false;
                    }
                    break;
            }
        }
    }
}
