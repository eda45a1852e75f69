/*
 * Validates the sequence-builder grid and saves it as a program set in the database, plays
 * selected audio segments, reads a sounder image file back into a grid, and exports a DFU file.
 * Each grid row has four segment slots. Each slot has companion columns named by adding a suffix
 * such as Description, Index, WavFile or PlayLength to the slot's column name, and most methods
 * find cells by joining a slot name to a suffix. Saving first runs sequenceBuilderErrorCheck,
 * which may strip blank rows and shift segments left. It then writes new database rows, after
 * deleting the old ones when an existing set is overwritten. Play handlers queue file names
 * through addWavFileToQueue into the shared PlayList, and PlaySound hands that queue to a player
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlTypes;

namespace TorlaTec
{
    public partial class Form1 : Form
    {
        private void dataGridViewSequenceBuilder_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Starts empty so that any cell not matching a case below has its tooltip cleared.
            string tooltip = "";
            // For data cells, the PlayLength column shows a warning only while the cell is painted
            // red. Every other column is treated as a segment slot whose name prefixes its
            // companion columns.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                string playLength = "";
                string columnName = dataGridViewSequenceBuilder.Columns[e.ColumnIndex].Name;
                if (columnName == "PlayLength")
                {
                    if (dataGridViewSequenceBuilder.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor == Color.Red)
                    {
                        tooltip = "Warning\r\nPlay Length exceeds " + sequenceTimeMax.ToString();
                    }
                }
                else
                {

                    // Companion cells are found by suffixing the hovered column's name. For
                    // example, hovering SegB reads SegBPlayLength and SegBDescription.
                    if (dataGridViewSequenceBuilder.Rows[e.RowIndex].Cells[columnName + "PlayLength"].Value != null)
                    {
                        if (dataGridViewSequenceBuilder.Rows[e.RowIndex].Cells[columnName + "PlayLength"].Value.ToString() != "")
                        {
                            // The play length is parsed as a DateTime and only its time of day is
                            // shown, in the current culture's long time format.
                            playLength = Convert.ToDateTime(dataGridViewSequenceBuilder.Rows[e.RowIndex].Cells[columnName + "PlayLength"].Value.ToString()).ToLongTimeString();
                        }
                        else
                        {
                            playLength = "unknown";
                        }
                        // If there is no description, the tooltip stays empty even when a play
                        // length exists.
                        if (dataGridViewSequenceBuilder.Rows[e.RowIndex].Cells[columnName + "Description"].Value != null)
                        {
                            tooltip = "Time  " + playLength + "\r\n" + dataGridViewSequenceBuilder.Rows[e.RowIndex].Cells[columnName + "Description"].Value.ToString();
                        }
                    }
                }
                // An empty string is assigned too, so a cell that is no longer red or has lost its
                // data does not keep an old tooltip.
                dataGridViewSequenceBuilder.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = tooltip;
            }
            // Column index -1 is the row header. A red header marks a row that failed the sequence
            // rules.
            if (e.ColumnIndex == -1 && e.RowIndex >= 0)
            {
                if (dataGridViewSequenceBuilder.Rows[e.RowIndex].HeaderCell.Style.BackColor == Color.Red)
                {
                    tooltip = "Warniing\r\nPlay Sequence Error";
                }
                else
                {
                    tooltip = "";
                }
                dataGridViewSequenceBuilder.Rows[e.RowIndex].HeaderCell.ToolTipText = tooltip;
            }
        }

        private void toolStripMenuItemSaveProgramSet_Click(object sender, EventArgs e)
        {
            DataRow fr;
            int sequenceIndex;
            // Validation can change the grid, by removing blank rows and shifting segments left,
            // before anything is written. If it fails, the save dialog is never shown.
            if (!sequenceBuilderErrorCheck())
                return;
            formSaveProgramSet formsaveprogramset = new formSaveProgramSet(SounderID);
            if (formsaveprogramset.ShowDialog() == DialogResult.OK)
            {
                // Repaints the form after the dialog closes, before the database work starts under
                // the wait cursor.
                this.Refresh();
                this.Cursor = Cursors.WaitCursor;
                bool existingProgramSet = formsaveprogramset.ExistingProgramSet;
                if (existingProgramSet)
                {
                    // When overwriting an existing set, its link rows are loaded. For each one,
                    // the referenced sequence row and then the link row are deleted, so the set is
                    // rebuilt from the grid below.
                    program_Set_XRefTableAdapter.FillBy(telririo_Main_DatabaseDataSet.Program_Set_XRef, formsaveprogramset.ProgramSetID);
                    foreach (Telririo_Main_DatabaseDataSet.Program_Set_XRefRow row in telririo_Main_DatabaseDataSet.Program_Set_XRef)
                    {
                        fr = row;
                        // Looks up the sequence by primary key in the in-memory Sequence_Table, so
                        // that table must already hold the referenced row.
                        DataRow fRowA = telririo_Main_DatabaseDataSet.Sequence_Table.Rows.Find((int)fr["Sequence ID"]);

                        // Passes the row's ID together with its four segment values to the
                        // adapter's Delete, and then calls Update for the in-memory table.
                        sequence_TableTableAdapter.Delete((int)fRowA["ID"], (int)fRowA["Segment A"], (int)fRowA["Segment B"], (int)fRowA["Segment C"], (int)fRowA["Segment D"]);
                        sequence_TableTableAdapter.Update(telririo_Main_DatabaseDataSet.Sequence_Table);

                        program_Set_XRefTableAdapter.Delete((int)fr["ID"], (int)fr["Program Set ID"], (int)fr["Sequence ID"]);
                    }
                }
                // Each builder row becomes one new sequence row holding the four segment IDs from
                // the Index columns, plus one link row tying it to the chosen program set.
                // Convert.ToInt32 turns a null index into 0.
                foreach (DataGridViewRow row in dataGridViewSequenceBuilder.Rows)
                {
                    telririo_Main_DatabaseDataSet.Sequence_Table.AddSequence_TableRow(Convert.ToInt32(row.Cells["SegAIndex"].Value), Convert.ToInt32(row.Cells["SegBIndex"].Value), Convert.ToInt32(row.Cells["SegCIndex"].Value), Convert.ToInt32(row.Cells["SegDIndex"].Value));
                    sequence_TableTableAdapter.Update(telririo_Main_DatabaseDataSet.Sequence_Table);
                    // The table is refilled after Update, and its last row is taken as the row
                    // just inserted. The new sequence ID therefore depends on the refill placing
                    // that row last.
                    sequence_TableTableAdapter.Fill(telririo_Main_DatabaseDataSet.Sequence_Table);
                    fr = telririo_Main_DatabaseDataSet.Sequence_Table.Rows[telririo_Main_DatabaseDataSet.Sequence_Table.Count - 1];
                    sequenceIndex = Convert.ToInt32(fr["ID"]);
                    telririo_Main_DatabaseDataSet.Program_Set_XRef.AddProgram_Set_XRefRow(formsaveprogramset.ProgramSetID, sequenceIndex);
                    program_Set_XRefTableAdapter.Update(telririo_Main_DatabaseDataSet.Program_Set_XRef);
                }
                // The builder is emptied, and the program-set and project lists are reloaded so
                // they show the saved set.
                dataGridViewSequenceBuilder.Rows.Clear();

                program_Set_Table_Query1TableAdapter.Fill(telririo_Main_DatabaseDataSet.Program_Set_Table_Query1, "");
                programSort();
                dataGridViewProgramSet.Update();
                toolStripMenuItemProgramSounder.Enabled = false;
                project_TableTableAdapter.Fill(telririo_Main_DatabaseDataSet.Project_Table);
                comboBoxProject.Update();
                // After saving, the builder is reset: Ixdalin gets its blank template sequence,
                // and other customers get one empty sequence row.
                if (Customer == "Ixdalin")
                {
                    loadIxdalinBlankSequence();
                }
                else
                {
                    sequenceBuilderAddSequence();
                }

                // The cursor is restored only on the OK path, which is the only path that set the
                // wait cursor.
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Parameter A is the source slot and B is the destination. The slot value, its background
        /// colour and the four companion cells are copied from A into B, overwriting B. A is then
        /// reset to a blank segment: text "B", white background, index 1, no wav file and a zero
        /// play length.
        /// </summary>
        private void moveSegment(DataGridViewRow dgr, string A, string B)
        {
            dgr.Cells[B].Value = dgr.Cells[A].Value;
            dgr.Cells[B].Style.BackColor = dgr.Cells[A].Style.BackColor;
            dgr.Cells[B + "Description"].Value = dgr.Cells[A + "Description"].Value;
            dgr.Cells[B + "Index"].Value = dgr.Cells[A + "Index"].Value;
            dgr.Cells[B + "WavFile"].Value = dgr.Cells[A + "WavFile"].Value;
            dgr.Cells[B + "PlayLength"].Value = dgr.Cells[A + "PlayLength"].Value;

            dgr.Cells[A].Value = "B";
            dgr.Cells[A].Style.BackColor = Color.White;
            dgr.Cells[A + "Description"].Value = "Blank Segment";
            dgr.Cells[A + "Index"].Value = 1;
            dgr.Cells[A + "WavFile"].Value = "";
            dgr.Cells[A + "PlayLength"].Value = new DateTime(0);
        }
        
        private void sequenceBuilderShuffleLeft()
        {
            // Compacts each row so that non-blank segments sit in the leftmost slots. A slot
            // counts as blank when its text is "B".
            int i;
            foreach (DataGridViewRow dgr in dataGridViewSequenceBuilder.Rows)
            {
                i = 0;
                // Up to three passes are needed for SegA. For example, B,B,B,M1 becomes B,B,M1,B
                // after one pass, then B,M1,B,B, and M1,B,B,B after the third. Shifting a row
                // whose slots are all blank changes nothing.
                while (i < 3)
                {
                    if (dgr.Cells["SegA"].Value.ToString() == "B")
                    {
                        moveSegment(dgr, "SegB", "SegA");
                        moveSegment(dgr, "SegC", "SegB");
                        moveSegment(dgr, "SegD", "SegC");
                    }
                    i++;
                }
                i = 0;
                // The same is done for SegB with two passes. For example, M1,B,B,M2 becomes
                // M1,B,M2,B and then M1,M2,B,B.
                while (i < 2)
                {
                    if (dgr.Cells["SegB"].Value.ToString() == "B")
                    {
                        moveSegment(dgr, "SegC", "SegB");
                        moveSegment(dgr, "SegD", "SegC");
                    }
                    i++;
                }

                // Only one shift can ever be needed to fill SegC.
                if (dgr.Cells["SegC"].Value.ToString() == "B")
                {
                    moveSegment(dgr, "SegD", "SegC");
                }
            }
        }

        private void sequenceBuilderRemoveBlankRows()
        {
            int rows = dataGridViewSequenceBuilder.Rows.Count;
            // Rows are visited from last to first, so removing a row does not shift the indices of
            // rows not yet checked.
            for (int j = rows - 1; j >= 0; j--)
            {
                DataGridViewRow dgr = dataGridViewSequenceBuilder.Rows[j];
                // A row is removed only when all four slots hold "B". A row with even one real
                // segment stays and is compacted later by sequenceBuilderShuffleLeft.
                if ((dgr.Cells["SegA"].Value.ToString() == "B") && (dgr.Cells["SegB"].Value.ToString() == "B") && (dgr.Cells["SegC"].Value.ToString() == "B") && (dgr.Cells["SegD"].Value.ToString() == "B"))
                {
                    dataGridViewSequenceBuilder.Rows.Remove(dataGridViewSequenceBuilder.Rows[j]);
                }
            }
            addRowIndex(dataGridViewSequenceBuilder);
        }
        /// <summary>
        /// Currently always returns false, so the Ixdalin rule branch in sequenceBuilderErrorCheck
        /// never reports an error.
        /// </summary>
        bool IxdalinSequenceCheck()
        {
            bool error=false;
            return error;

        }
        /// <summary>
        /// Returns true only when the builder grid can be saved. The unique-message limit is
        /// checked first. For non-Ixdalin customers, blank rows and segments are stripped once the
        /// user confirms, and an empty result is rejected. The sequence rule check and the
        /// play-length check come last. Cancelling the blank-removal prompt skips the stripping but
        /// still runs the later checks.
        /// </summary>
        bool sequenceBuilderErrorCheck()
        {
            bool res = false;
            // A count equal to SounderMaxMessages passes; only a count above it fails.
            if (numberOfUniqueMessages() > SounderMaxMessages)
            {
                MessageBox.Show(this, "Number of Unique Messages exceeds the maximum of " + SounderMaxMessages.ToString() + " for this Sounder", "To Many Messages", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return res;
            }
            if (Customer != "Ixdalin")
            {
                // Blank rows are removed before the shuffle. Rows that are entirely blank
                // therefore disappear instead of being shifted, and the shuffle only compacts the
                // rows that remain.
                if (MessageBox.Show(this, "About to Remove Blank Sequences and Segments", "Removing Blanks", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                {
                    sequenceBuilderRemoveBlankRows();
                    sequenceBuilderShuffleLeft();
                    // An empty program set is rejected only here, so an empty grid can pass when
                    // the prompt is cancelled or for the excluded customer.
                    if (dataGridViewSequenceBuilder.RowCount <= 0)
                    {
                        MessageBox.Show(this, "Program Set does not contain any Sequences", "Empty Program Set", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return res;
                    }
                }
            }
            // This check runs for every customer, including those that went through blank removal.
            if (IxdalinSequenceCheck())
            {
                MessageBox.Show(this, "Sequences marked in Red do not comply with Ixdalin Sequence Rules", "Ixdalin Sequence Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return res;
            }
            else if (dataGridViewCalculateSequencePlayLength())
            {
                // A true result from dataGridViewCalculateSequencePlayLength means a limit was
                // exceeded. It is consulted only when the rule check has passed.
                MessageBox.Show(this, "Sequences and Segments marked in Red exceed maximum Playlength Rules", "Playlength Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return res;
            }
            res = true;
            return res;
        }

        private void toolStripMenuItemPlayMessage_Click(object sender, EventArgs e)
        {
            // Reads the first selected row, so a message row must be selected. The cell holds a
            // file name relative to WavFilePath.
            DataGridViewRow dgr = dataGridViewMessages.SelectedRows[0];
            string filename = dgr.Cells["MessageWavFile"].Value.ToString();
            // A missing file is simply not queued. PlaySound then reports an error only if the
            // queue ends up empty.
            addWavFileToQueue(filename);
            PlaySound();
        }

        private void toolStripMenuItemPlayTone_Click(object sender, EventArgs e)
        {
            DataGridViewRow dgr = dataGridViewTones.SelectedRows[0];
            string filename = dgr.Cells["TonesWavFile"].Value.ToString();
            addWavFileToQueue(filename);
            PlaySound();
        }
        private void toolStripMenuItemPlaySelectedSet_Click(object sender, EventArgs e)
        {
            DataGridViewRow dgr;
            string filename;

            // With a whole row selected, segments A to D are queued in slot order. Empty or
            // missing files are skipped silently, so a row with two valid files plays just those
            // two.
            if (dataGridViewSelectedSet.SelectedRows.Count == 1)
            {
                dgr = dataGridViewSelectedSet.SelectedRows[0];
                filename = dgr.Cells["SegmentAWavFile"].Value.ToString();
                addWavFileToQueue(filename);
                filename = dgr.Cells["SegmentBWavFile"].Value.ToString();
                addWavFileToQueue(filename);
                filename = dgr.Cells["SegmentCWavFile"].Value.ToString();
                addWavFileToQueue(filename);
                filename = dgr.Cells["SegmentDWavFile"].Value.ToString();
                addWavFileToQueue(filename);
                PlaySound();
            }
            else
            {
                // With a single cell selected, its column name is used as the prefix. For example,
                // a SegmentB cell plays SegmentBWavFile. Any other selection does nothing.
                if (dataGridViewSelectedSet.SelectedCells.Count == 1)
                {
                    dgr = dataGridViewSelectedSet.Rows[dataGridViewSelectedSet.SelectedCells[0].RowIndex];
                    string ccn= dataGridViewSelectedSet.Columns[dataGridViewSelectedSet.SelectedCells[0].ColumnIndex].Name;
                    filename = dgr.Cells[ccn + "WavFile"].Value.ToString();
                    addWavFileToQueue(filename);
                    PlaySound();
                }
            }
        }

        private void toolStripMenuItemPlaySequenceBuilder_Click(object sender, EventArgs e)
        {
            DataGridViewRow dgr;
            string filename;

            // Same pattern as the selected-set handler, using the builder's SegA to SegD file
            // columns.
            if (dataGridViewSequenceBuilder.SelectedRows.Count == 1)
            {
                dgr = dataGridViewSequenceBuilder.SelectedRows[0];
                filename = dgr.Cells["SegAWavFile"].Value.ToString();
                addWavFileToQueue(filename);
                filename = dgr.Cells["SegBWavFile"].Value.ToString();
                addWavFileToQueue(filename);
                filename = dgr.Cells["SegCWavFile"].Value.ToString();
                addWavFileToQueue(filename);
                filename = dgr.Cells["SegDWavFile"].Value.ToString();
                addWavFileToQueue(filename);
                PlaySound();
            }
            else
            {
                if (dataGridViewSequenceBuilder.SelectedCells.Count == 1)
                {
                    dgr = dataGridViewSequenceBuilder.Rows[dataGridViewSequenceBuilder.SelectedCells[0].RowIndex];
                    string ccn = dataGridViewSequenceBuilder.Columns[dataGridViewSequenceBuilder.SelectedCells[0].ColumnIndex].Name;
                    filename = dgr.Cells[ccn + "WavFile"].Value.ToString();
                    addWavFileToQueue(filename);
                    PlaySound();
                }
            }
        }
        private void toolStripMenuItemPlaySounder_Click(object sender, EventArgs e)
        {
            DataGridViewRow dgr;
            string filename;

            // Same pattern for the sounder grid, whose slot columns are SSA to SSD as filled by
            // displaySounderFile.
            if (dataGridViewSounder.SelectedRows.Count == 1)
            {
                dgr = dataGridViewSounder.SelectedRows[0];
                filename = dgr.Cells["SSAWavFile"].Value.ToString();
                addWavFileToQueue(filename);
                filename = dgr.Cells["SSBWavFile"].Value.ToString();
                addWavFileToQueue(filename);
                filename = dgr.Cells["SSCWavFile"].Value.ToString();
                addWavFileToQueue(filename);
                filename = dgr.Cells["SSDWavFile"].Value.ToString();
                addWavFileToQueue(filename);
                PlaySound();
            }
            else
            {
                if (dataGridViewSounder.SelectedCells.Count == 1)
                {
                    dgr = dataGridViewSounder.Rows[dataGridViewSounder.SelectedCells[0].RowIndex];
                    string ccn = dataGridViewSounder.Columns[dataGridViewSounder.SelectedCells[0].ColumnIndex].Name;
                    filename = dgr.Cells[ccn + "WavFile"].Value.ToString();
                    addWavFileToQueue(filename);
                    PlaySound();
                }
            }
        }


        /// <summary>
        /// Returns true only when the name is non-empty and a file exists at WavFilePath joined
        /// directly to the name, so WavFilePath must end with a directory separator. Callers in
        /// this file ignore the result.
        /// </summary>
        public bool addWavFileToQueue(string filename)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(filename))
            {
                if (File.Exists(WavFilePath + filename))
                {
                    PlayList.Enqueue(filename);
                    result = true;
                }
            }
            return result;
        }
        public void PlaySound()
        {
            // The shared PlayList is handed to the player dialog by reference. The error message
            // appears only when no file at all was queued.
            if (PlayList.Count > 0)
            {
                FormSoundPlayer fsp = new FormSoundPlayer(ref PlayList);
                fsp.ShowDialog();
            }
            else
            {
                MessageBox.Show(this, "Unable to read one or more .wav File", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void readSounder_Click(object sender, EventArgs e)
        {
            // The wait cursor set here is switched back to the arrow at the end of
            // displaySounderFile.
            readSounderHeader(Properties.Settings.Default.DFU_File_Path +"sounder.ful");
            this.Cursor = Cursors.WaitCursor;
        }

        private void displaySounderFile()
        {
            FileStream fileStream;
            DataRow fr;
            bool error = false;

            // Opens sounder.ful in the configured DFU folder for reading only.
            fileStream = new FileStream(Properties.Settings.Default.DFU_File_Path + "sounder.ful", FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fileStream);
            // From offset 0x700 the file is read as up to 32 records of four 16-bit values each,
            // which BinaryReader reads in little-endian order.
            fileStream.Seek(0x700, SeekOrigin.Begin);
            dataGridViewSounder.Rows.Clear();
            for (int i = 0; i < 32; i++)
            {
                int se = br.ReadInt16();
                // A zero first value ends the table, and the other three values of that record are
                // not read. Zeros in the later three positions are still looked up as IDs.
                if (se == 0)
                    break;

                dataGridViewSounder.Rows.Add();
                fr = telririo_Main_DatabaseDataSet.Message_Table.Rows.Find(se);
                // A lookup failure does not stop reading. The segment is marked ERR, and the error
                // flag collects failures across all records.
                if (loadSounderSegment(i, fr, "SSA")) error = true;
                fr = telririo_Main_DatabaseDataSet.Message_Table.Rows.Find(br.ReadInt16());
                if (loadSounderSegment(i, fr, "SSB")) error = true;
                fr = telririo_Main_DatabaseDataSet.Message_Table.Rows.Find(br.ReadInt16());
                if (loadSounderSegment(i, fr, "SSC")) error = true;
                fr = telririo_Main_DatabaseDataSet.Message_Table.Rows.Find(br.ReadInt16());
                if (loadSounderSegment(i, fr, "SSD")) error = true;
            }
            fileStream.Close();
            addRowIndex(dataGridViewSounder);
            // A single ID not found in Message_Table clears the whole grid after the message, so
            // no partial image is shown.
            if (error)
            {
                MessageBox.Show(this, "File read error - Not programmed from this Database", "Invalid Sounder File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dataGridViewSounder.Rows.Clear();
            }
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Returns true when the message row was not found. In that case the cell is painted red
        /// with white text and its companion cells are left untouched.
        /// </summary>
        bool loadSounderSegment(int gridRowIndex, DataRow fr, string segment)
        {
            bool funcError = false;
            if (fr != null)
            {
                dataGridViewSounder.Rows[gridRowIndex].Cells[segment].Value = fr["Message"].ToString();
                string msg = fr["Message"].ToString();
                // The first character of the message text picks the colour: T gives yellow, M
                // gives light gray, and anything else gives white.
                if (msg[0] == 'T')
                {
                    dataGridViewSounder.Rows[gridRowIndex].Cells[segment].Style.BackColor = Color.Yellow;
                }
                else
                {
                    if (msg[0] == 'M')
                    {
                        dataGridViewSounder.Rows[gridRowIndex].Cells[segment].Style.BackColor = Color.LightGray;
                    }
                    else
                    {
                        dataGridViewSounder.Rows[gridRowIndex].Cells[segment].Style.BackColor = Color.White;
                    }
                }
                dataGridViewSounder.Rows[gridRowIndex].Cells[segment + "Description"].Value = fr["Description"].ToString();
                dataGridViewSounder.Rows[gridRowIndex].Cells[segment + "Index"].Value = fr["ID"].ToString();
                dataGridViewSounder.Rows[gridRowIndex].Cells[segment + "WavFile"].Value = fr["Wav File Name"].ToString();
                // The play length is stored as text. The tooltip handler parses it back into a
                // DateTime.
                dataGridViewSounder.Rows[gridRowIndex].Cells[segment + "PlayLength"].Value = fr["Play Length"].ToString();
            }
            else
            {
                dataGridViewSounder.Rows[gridRowIndex].Cells[segment].Value = "ERR";
                dataGridViewSounder.Rows[gridRowIndex].Cells[segment].Style.BackColor = Color.Red;
                dataGridViewSounder.Rows[gridRowIndex].Cells[segment].Style.ForeColor = Color.White;
                funcError = true;
            }
            return funcError;
        }

        private void dataGridViewSounder_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                {
                    string tooltip = "";
                    string playLength = "";
                    string columnName = dataGridViewSounder.Columns[e.ColumnIndex].Name;
                    // Unlike the builder's tooltip handler, this reads the companion cells without
                    // null checks, so every hovered column must have PlayLength and Description
                    // companions holding values.
                    if (dataGridViewSounder.Rows[e.RowIndex].Cells[columnName + "PlayLength"].Value.ToString() != "")
                    {
                        playLength = Convert.ToDateTime(dataGridViewSounder.Rows[e.RowIndex].Cells[columnName + "PlayLength"].Value.ToString()).ToLongTimeString();
                    }
                    else
                    {
                        playLength = "unknown";
                    }
                    tooltip = "Time  " + playLength + "\r\n" + dataGridViewSounder.Rows[e.RowIndex].Cells[columnName + "Description"].Value.ToString();
                    dataGridViewSounder[e.ColumnIndex, e.RowIndex].ToolTipText = tooltip;
                }
            }
        }

        private void toolStripMenuItemSaveDFU_Click(object sender, EventArgs e)
        {
            string folderpath= Properties.Settings.Default.DFU_File_Path;
            // The binary file must be built first, then the dfu helper must exist. Each stage
            // shows its own error message on failure.
            if (createBinaryFile())
            {
                if (dfu != null)
                {
                    saveFileDialog1.InitialDirectory = folderpath;
                    // The suggested file name is the selected set's name followed by ".dfu", in
                    // the configured DFU folder.
                    saveFileDialog1.FileName = this.textBoxSelectedSet.Text + ".dfu";
                    DialogResult result = saveFileDialog1.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // The DFU is built from temp.ful in the configured folder, not in the
                        // folder the user picked. The product and vendor IDs are cast to ushort,
                        // which keeps only their low 16 bits.
                        if (!dfu.CreateDfuFile(folderpath + "temp.ful", saveFileDialog1.FileName, "Syleza Sounder", (ushort)SounderProductID, (ushort)CustomerVendorID, 0x200))
                        {
                            MessageBox.Show(this, "Unable to create dfu file", "Programming Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "Error Code 003", "Programming Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(this, "Unable to create binary file", "Programming Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void updateDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Environment.Exit ends the process directly rather than closing the form, after the
            // user confirms.
            if (MessageBox.Show(this, "Click OK to close program and then run Update Database setup disk", "Database Update", MessageBoxButtons.OKCancel) == DialogResult.OK)
                Environment.Exit(0);
        }

        private void updateProgramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Click OK to close program and then run Update Program setup disk", "Program Update", MessageBoxButtons.OKCancel) == DialogResult.OK)
                Environment.Exit(0);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally, so the main form is blocked until the box closes.
            AboutBox1 ab= new AboutBox1();
            ab.ShowDialog();

        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, meaning Dispose
            // was called rather than the finalizer. The base class always gets the call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
