/*
 * Implements drag-and-drop editing for a sequence builder grid on a Windows Forms window.
 * Left-button presses on a data row in the selected-set, sequence-builder, sounder, tones or
 * messages grids start a copy drag. The first three grids drag a whole row when the row header is
 * hit and a single cell otherwise, while tones and messages always drag their one text cell. The
 * builder's drop handler turns the drop point into a row and column, then copies either all four
 * segments (A to D) of a dragged row or one segment's value, colour, description, index, wav file
 * and play length into the target. Every lookup is built from column-name strings, so the prefix
 * and suffix naming of the grid columns is a contract. After any drop the total play length is
 * recalculated and a customer-specific check runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;

namespace TorlaTec
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Compared against one literal customer value in the drop handler; when it matches, the
        /// 32nd builder row (index 31) cannot be overwritten by a drop.
        /// </summary>
        String Customer;
        int CustomerID;
        int CustomerVendorID;

        /// <summary>
        /// Static, so one value is shared by every Form1 instance rather than held per window.
        /// </summary>
        public static int ProgramSetID;

        public TimeSpan sequenceTimeMax;

        public String WavFilePath;

        Queue<String> PlayList = new Queue<string>();

        private BindingSource bindingSource1;
        private Telririo_Main_DatabaseDataSet telririo_Main_DatabaseDataSet;
        private BindingSource sounderTypeTableBindingSource;
        private TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Sounder_Type_TableTableAdapter sounder_Type_TableTableAdapter;
        private BindingSource messageTableQueryBindingSource;
        private TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Message_Table_QueryTableAdapter message_Table_QueryTableAdapter;
        private DataGridView dataGridViewTones;
        private GroupBox groupBox1;
        private TabControl tabControlSearch;
        private TabPage tabPageSearchTones;
        private TabPage tabPageSearchMessages;
        private DataGridView dataGridViewMessages;
        private ComboBox comboBoxGender;
        private CheckBox checkBoxGender;
        private TabPage tabPageSearchPrograms;
        private TextBox textBoxSearchDescription;
        private CheckBox checkBoxDescription;
        private CheckBox checkBoxLanguage;
        private ComboBox comboBoxLanguage;
        private CheckBox checkBoxCertification;
        private ComboBox comboBoxCertification;
        private CheckBox checkBoxApplication;
        private ComboBox comboBoxApplication;
        private Label label7;
        private BindingSource tonesSelectionQueryBindingSource;
        private TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Tones_Selection_QueryTableAdapter tones_Selection_QueryTableAdapter;
        private TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Language_TableTableAdapter language_TableTableAdapter;
        private BindingSource programSetTableQueryBindingSource;
        private TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Program_Set_Table_QueryTableAdapter program_Set_Table_QueryTableAdapter;
        private ComboBox comboBoxProject;
        private TextBox textBoxSegment;
        private CheckBox checkBoxSegment;
        private CheckBox checkBoxProject;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private BindingSource programSetTableQuery1BindingSource;
        private DataGridView dataGridViewProgramSet;
        private BindingSource projectTableBindingSource;
        private TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Project_TableTableAdapter project_TableTableAdapter;
        private DataGridView dataGridViewSelectedSet;
        private BindingSource programSetTableQuery1BindingSource1;
        private TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Program_Set_Table_Query1TableAdapter program_Set_Table_Query1TableAdapter;
        private DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn messageTableMessageDataGridViewTextBoxColumn;
        private DataGridView dataGridViewSequenceBuilder;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem selectSounderToolStripMenuItem;
        private ToolStripMenuItem ToolsToolStripMenuItem;
        private ToolStripMenuItem updateDatabaseToolStripMenuItem;
        private ToolStripTextBox toolStripTextBoxSounderType;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem updateProgramToolStripMenuItem;
        private ContextMenuStrip contextMenuStripSequenceBuilder;
        private ToolStripMenuItem DeleteSequencetoolStripMenuItem;
        private ToolStripMenuItem AddSequencetoolStripMenuItem;
        private ToolStripMenuItem deleteCellToolStripMenuItem;
        private GroupBox groupBox2;
        private Label labelSelectedSet;
        private TextBox textBoxSelectedSet;
        private GroupBox groupBox4;
        private GroupBox groupBox3;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn Message;
        private DataGridViewTextBoxColumn Description;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn MessageM;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridView dataGridViewSequence;
        private DataGridView dataGridViewProgramXref;
        private BindingSource sequenceTableBindingSource;
        private TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Sequence_TableTableAdapter sequence_TableTableAdapter;
        private BindingSource programSetXRefBindingSource;
        private TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Program_Set_XRefTableAdapter program_Set_XRefTableAdapter;
        private DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn programSetIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sequenceIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn SegmentID;
        private DataGridViewTextBoxColumn segmentADataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn segmentBDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn segmentCDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn segmentDDataGridViewTextBoxColumn;
        private BindingSource certificationTableBindingSource;
        private TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Certification_TableTableAdapter certification_TableTableAdapter;
        private BindingSource genderTableBindingSource;
        private TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Gender_TableTableAdapter gender_TableTableAdapter;
        private BindingSource applicationTableBindingSource;
        private TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Application_TableTableAdapter application_TableTableAdapter;
        private BindingSource languageTableBindingSource;
        private ContextMenuStrip contextMenuStripMessages;
        private ToolStripMenuItem toolStripMenuItemPlayMessage;
        private Label label2;
        private ContextMenuStrip contextMenuStripTones;
        private ToolStripMenuItem toolStripMenuItemPlayTone;
        private Panel panel1;
        private Panel panel3;
        private Panel panel2;
        private ContextMenuStrip contextMenuStripProgramSet;
        private ToolStripMenuItem toolStripMenuItemPlaySelectedSet;
        private ToolStripMenuItem toolStripMenuItemPlaySequenceBuilder;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// The Segment-prefixed columns belong to the selected-set grid; the drop handler builds
        /// names like "Segment" + "B" + "WavFile", so these names must keep that pattern.
        /// </summary>
        private DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn SegmentA;
        private DataGridViewTextBoxColumn SegmentB;
        private DataGridViewTextBoxColumn SegmentC;
        private DataGridViewTextBoxColumn SegmentD;
        private DataGridViewTextBoxColumn SegmentADescription;
        private DataGridViewTextBoxColumn SegmentBDescription;
        private DataGridViewTextBoxColumn SegmentCDescription;
        private DataGridViewTextBoxColumn SegmentDDescription;
        private DataGridViewTextBoxColumn SegmentAIndex;
        private DataGridViewTextBoxColumn SegmentAWavFile;
        private DataGridViewTextBoxColumn SegmentAPlayLength;
        private DataGridViewTextBoxColumn SegmentBIndex;
        private DataGridViewTextBoxColumn SegmentBWavFile;
        private DataGridViewTextBoxColumn SegmentBPlayLength;
        private DataGridViewTextBoxColumn SegmentCIndex;
        private DataGridViewTextBoxColumn SegmentCWavFile;
        private DataGridViewTextBoxColumn SegmentCPlayLength;
        private DataGridViewTextBoxColumn SegmentDIndex;
        private DataGridViewTextBoxColumn SegmentDWavFile;
        private DataGridViewTextBoxColumn SegmentDPlayLength;
        /// <summary>
        /// The drop handler reads the tones grid by these exact names: TonesDescription, TonesID,
        /// TonesWavFile and TonesPlayLength feed the builder's Description, Index, WavFile and
        /// PlayLength columns.
        /// </summary>
        private DataGridViewTextBoxColumn TonesMessage;
        private DataGridViewTextBoxColumn TonesDescription;
        private DataGridViewTextBoxColumn TonesID;
        private DataGridViewTextBoxColumn TonesWavFile;
        private DataGridViewTextBoxColumn TonesPlayLength;
        /// <summary>
        /// The drop handler reads MessageDescription, MessageID, MessageWavFile and
        /// MessagePlayLength by name, so renaming any of these columns breaks message drops.
        /// </summary>
        private DataGridViewTextBoxColumn MessageMessage;
        private DataGridViewTextBoxColumn MessageDescription;
        private DataGridViewTextBoxColumn applicationDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn certificationDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn genderDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn languageDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn customerDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn MessageID;
        private DataGridViewTextBoxColumn MessageWavFile;
        private DataGridViewTextBoxColumn MessagePlayLength;
        private DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn1;
        private ToolStripSeparator toolStripSeparator3;
        private BindingSource CustomerTablebindingSource;
        private TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Customer_TableTableAdapter Customer_TableTableAdapter;
        private TextBox textBoxSounderStatus;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemSaveProgramSet;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem toolStripMenuItemProgramSounder;
        private ContextMenuStrip contextMenuStripProgramSets;
        private ToolStripMenuItem toolStripMenuItemOpenProgramSet;
        private DataGridView dataGridViewSounder;
        /// <summary>
        /// The SS-prefixed columns belong to the sounder grid; "SS" + letter + suffix must name a
        /// real column for row and cell drops from that grid to work.
        /// </summary>
        private DataGridViewTextBoxColumn SSA;
        private DataGridViewTextBoxColumn SSADescription;
        private DataGridViewTextBoxColumn SSAIndex;
        private DataGridViewTextBoxColumn SSAWavFile;
        private DataGridViewTextBoxColumn SSAPlayLength;
        private DataGridViewTextBoxColumn SSB;
        private DataGridViewTextBoxColumn SSBDescription;
        private DataGridViewTextBoxColumn SSBIndex;
        private DataGridViewTextBoxColumn SSBWavFile;
        private DataGridViewTextBoxColumn SSBPlayLength;
        private DataGridViewTextBoxColumn SSC;
        private DataGridViewTextBoxColumn SSCDescription;
        private DataGridViewTextBoxColumn SSCIndex;
        private DataGridViewTextBoxColumn SSCWavFile;
        private DataGridViewTextBoxColumn SSCPlayLength;
        private DataGridViewTextBoxColumn SSD;
        private DataGridViewTextBoxColumn SSDDescription;
        private DataGridViewTextBoxColumn SSDIndex;
        private DataGridViewTextBoxColumn SSDWavFile;
        private DataGridViewTextBoxColumn SSDPlayLength;
        private Telririo_Main_DatabaseDataSet telririo_Main_DatabaseDataSet1;
        private BindingSource messageTableBindingSource;
        private TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters.Message_TableTableAdapter message_TableTableAdapter;
        private ContextMenuStrip contextMenuStripSounder;
        private ToolStripMenuItem readSounder;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem toolStripMenuItemPlaySounder;
        /// <summary>
        /// Seg-prefixed columns are the builder's own; each segment letter has a main cell plus
        /// Description, Index, WavFile and PlayLength siblings found by appending the suffix to the
        /// main column's name.
        /// </summary>
        private DataGridViewTextBoxColumn SegA;
        private DataGridViewTextBoxColumn SegADescription;
        private DataGridViewTextBoxColumn SegAIndex;
        private DataGridViewTextBoxColumn SegAWavFile;
        private DataGridViewTextBoxColumn SegAPlayLength;
        private DataGridViewTextBoxColumn SegB;
        private DataGridViewTextBoxColumn SegBDescription;
        private DataGridViewTextBoxColumn SegBIndex;
        private DataGridViewTextBoxColumn SegBWavFile;
        private DataGridViewTextBoxColumn SegBPlayLength;
        private DataGridViewTextBoxColumn SegC;
        private DataGridViewTextBoxColumn SegCDescription;
        private DataGridViewTextBoxColumn SegCIndex;
        private DataGridViewTextBoxColumn SegCWavFile;
        private DataGridViewTextBoxColumn SegCPlayLength;
        private DataGridViewTextBoxColumn SegD;
        private DataGridViewTextBoxColumn SegDDescription;
        private DataGridViewTextBoxColumn SegDIndex;
        private DataGridViewTextBoxColumn SegDWavFile;
        private DataGridViewTextBoxColumn SegDPlayLength;
        /// <summary>
        /// Excluded as a drop target for single cells in the drop handler, so a dragged cell cannot
        /// overwrite the computed play length.
        /// </summary>
        private DataGridViewTextBoxColumn PlayLength;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem toolStripMenuItemSaveDFU;
        private SaveFileDialog saveFileDialog1;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private PictureBox pictureBox3;
        private DFUInterface dfu;

        /// <summary>
        /// Starts a drag from the selected-set grid, carrying either a whole row or the single
        /// clicked cell to the sequence builder.
        /// </summary>
        private void dataGridViewSelectedSet_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for the column header row, so header clicks never start a drag; right
            // clicks are left for the context menu.
            if (e.Button == MouseButtons.Left && e.RowIndex > -1)
            {
                // Only the current cell is deselected here, so other cells that were already
                // selected in this grid stay highlighted.
                dataGridViewSelectedSet.CurrentCell.Selected = false;
                // Figure out if we are dragging a column, a row, or a cell
                Object toDrag;
                // ColumnIndex is negative when the row header was clicked, which is how a
                // whole-row drag is told apart from a cell drag.
                if (e.ColumnIndex < 0)
                {   // entire row, because we did not hit a column
                    dataGridViewSelectedSet.Rows[e.RowIndex].Selected = true;
                    toDrag = dataGridViewSelectedSet.Rows[e.RowIndex];
                }
                else
                {   // one cell
                    dataGridViewSelectedSet.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                    toDrag = dataGridViewSelectedSet.Rows[e.RowIndex].Cells[e.ColumnIndex];
                }
                // DoDragDrop blocks until the drop ends; the data object is keyed by the runtime
                // type, DataGridViewRow or DataGridViewTextBoxCell, which is what the builder's
                // drop handler tests with GetDataPresent.
                dataGridViewSelectedSet.DoDragDrop(toDrag, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// Lets rows and cells of the builder itself be dragged, so a builder row can be copied
        /// onto another builder row or a segment moved to another column.
        /// </summary>
        private void dataGridViewSequenceBuilder_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Left button on a data row only; header row has index -1.
            if (e.Button == MouseButtons.Left && e.RowIndex > -1)
            {

                    // this is the only way to clear multiple selected cells
                dataGridViewSequenceBuilder.ClearSelection();
                // Figure out if we are dragging a column, a row, or a cell
                Object toDrag;
                // A negative column means the row header was hit, so the whole row is offered and
                // the drop handler copies all four segments.
                if (e.ColumnIndex < 0)
                {   // entire row, because we did not hit a column
                    dataGridViewSequenceBuilder.Rows[e.RowIndex].Selected = true;
                    toDrag = dataGridViewSequenceBuilder.Rows[e.RowIndex];
                }
                else
                {   // one cell
                    dataGridViewSequenceBuilder.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                    toDrag = dataGridViewSequenceBuilder.Rows[e.RowIndex].Cells[e.ColumnIndex];
                }
                // The drop is copy-only, so the source row in the builder keeps its values after
                // being dragged onto another row.
                dataGridViewSequenceBuilder.DoDragDrop(toDrag, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// Same drag start as the selected-set grid, applied to the sounder grid, whose rows use
        /// the SS column prefix on drop.
        /// </summary>
        private void dataGridViewSounder_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.RowIndex > -1)
            {
                // Clears only the current cell's selection before marking the dragged row or cell.
                dataGridViewSounder.CurrentCell.Selected = false;
                // Figure out if we are dragging a column, a row, or a cell
                Object toDrag;


                // Row header hit: the row is dragged and the drop handler maps its columns through
                // the SS prefix.
                if (e.ColumnIndex < 0)
                {   // entire row, because we did not hit a column
                    dataGridViewSounder.Rows[e.RowIndex].Selected = true;
                    toDrag = dataGridViewSounder.Rows[e.RowIndex];

                }
                else
                {   // one cell
                    dataGridViewSounder.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                    toDrag = dataGridViewSounder.Rows[e.RowIndex].Cells[e.ColumnIndex];
                }

                // Copy effect matches the one the builder's DragEnter sets, which is what lets the
                // drop complete.
                dataGridViewSounder.DoDragDrop(toDrag, DragDropEffects.Copy);
            }
        }

        // Allow column and row drag drop functionality
        private void dataGridViewTones_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {

            // Wherever in the row the user clicks, only the TonesMessage cell is dragged, so tones
            // can only be dropped as single segments, never as whole rows.
            if (e.Button == MouseButtons.Left && e.RowIndex > -1)
            {
                Object toDrag = dataGridViewTones.Rows[e.RowIndex].Cells["TonesMessage"];
                // The yellow background travels with the dragged cell: the drop handler copies
                // this BackColor into the target segment, so dropped tones show yellow in the
                // builder. The source cell stays yellow afterwards.
                dataGridViewTones.Rows[e.RowIndex].Cells["TonesMessage"].Style.BackColor = Color.Yellow;
                dataGridViewTones.DoDragDrop(toDrag, DragDropEffects.Copy);
            }
         }

        // Allow column and row drag drop functionality
        private void dataGridViewMessages_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // As with tones, only the MessageMessage cell is dragged, whichever column was
            // clicked.
            if (e.Button == MouseButtons.Left && e.RowIndex > -1)
            {
                Object toDrag = dataGridViewMessages.Rows[e.RowIndex].Cells["MessageMessage"];
                // Light grey marks the cell as a message; the drop handler copies this colour to
                // the builder cell along with the value.
                dataGridViewMessages.Rows[e.RowIndex].Cells["MessageMessage"].Style.BackColor = Color.LightGray;
                dataGridViewMessages.DoDragDrop(toDrag, DragDropEffects.Copy);
            }
        }

        // The drop point is supplied in screen coordinates, so
        // it must be converted to client coordinates.
        private void dataGridViewSequenceBuilder_DragDrop(object sender, DragEventArgs e)
        {
            // For example, a drop at screen (500, 300) on a grid whose client origin sits at
            // screen (200, 150) becomes client point (300, 150).
            Point clientPoint = dataGridViewSequenceBuilder.PointToClient(new Point(e.X, e.Y));
            // HitTest reports row and column -1 and type None when the point falls outside any
            // cell, such as the empty area below the last row.
            DataGridView.HitTestInfo hitTestInfo = dataGridViewSequenceBuilder.HitTest(clientPoint.X, clientPoint.Y);
            int targetRowIndex = hitTestInfo.RowIndex;
            int targetColumnIndex = hitTestInfo.ColumnIndex;
            int sourceColumnIndex;

            // Index 31 is the 32nd row; for the matching customer, any drop that lands on it is
            // refused with a warning and no cells change.
            if (Customer == "Ixdalin" && hitTestInfo.RowIndex == 31)
            {
                MessageBox.Show(this, "Cannot Edit Segments in Row 32", "Protected Sequence", MessageBoxButtons.OK, MessageBoxIcon.Warning);        
            }
            else
            {
                // Dropping a whole row on empty grid space appends a new row, but only row drags
                // do this; a single cell dropped on empty space leaves targetRowIndex at -1 and is
                // ignored.
                if (hitTestInfo.Type == DataGridViewHitTestType.None && e.Data.GetDataPresent(typeof(DataGridViewRow)))
                {
                    // Caps appending at 32 rows: with 31 rows a row is added and targetRowIndex
                    // becomes 31; with 32 rows nothing is added and the drop is ignored.
                    if (dataGridViewSequenceBuilder.Rows.Count < 32)
                    {
                        dataGridViewSequenceBuilder.Rows.Add();
                        targetRowIndex = dataGridViewSequenceBuilder.Rows.Count-1;
                    }
                }

                // Only allow dropping on the control when at least one row already exists
                if (targetRowIndex >= 0)
                {
                    // A whole-row drop overwrites every segment column of the target row.
                    if (e.Data.GetDataPresent(typeof(DataGridViewRow)))
                    {
                        // GetFormats(false) returns only the native format, the type name of the
                        // dragged row, so element 0 retrieves the row itself.
                        DataGridViewRow sourceRow = (DataGridViewRow)e.Data.GetData(e.Data.GetFormats(false)[0]);
                        string tableString;

                        // Each source grid names its columns with a different prefix; the prefix
                        // plus a letter plus a suffix locates the source column. For example, a
                        // sounder row gives "SS" + "A" + "Description" = "SSADescription". Row
                        // drags start only in these three grids, so the default branch is not
                        // reached from the drag handlers here.
                        switch(sourceRow.DataGridView.Name)
                        {
                            case "dataGridViewSelectedSet":
                                tableString = "Segment";
                                break;
                            case "dataGridViewSequenceBuilder":
                                tableString = "Seg";
                                break;
                            case "dataGridViewSounder":
                                tableString = "SS";
                                break;
                            default:
                                tableString = "";
                                break;
                        }

                        // Segment A is copied as its main value, its background colour, then its
                        // description, index, wav file and play length; colour is copied only onto
                        // the main cell, not onto the sibling columns.
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegA"].Value = sourceRow.Cells[tableString + "A"].Value;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegA"].Style.BackColor = sourceRow.Cells[tableString + "A"].Style.BackColor;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegADescription"].Value = sourceRow.Cells[tableString + "ADescription"].Value;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegAIndex"].Value = sourceRow.Cells[tableString + "AIndex"].Value;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegAWavFile"].Value = sourceRow.Cells[tableString + "AWavFile"].Value;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegAPlayLength"].Value = sourceRow.Cells[tableString + "APlayLength"].Value;

                        // Segment B uses the same six copies, with the source prefix supplied by
                        // tableString.
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegB"].Value = sourceRow.Cells[tableString + "B"].Value;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegB"].Style.BackColor = sourceRow.Cells[tableString + "B"].Style.BackColor;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegBDescription"].Value = sourceRow.Cells[tableString + "BDescription"].Value;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegBIndex"].Value = sourceRow.Cells[tableString + "BIndex"].Value;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegBWavFile"].Value = sourceRow.Cells[tableString + "BWavFile"].Value;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegBPlayLength"].Value = sourceRow.Cells[tableString + "BPlayLength"].Value;

                        // Segment C, copied the same way.
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegC"].Value = sourceRow.Cells[tableString + "C"].Value;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegC"].Style.BackColor = sourceRow.Cells[tableString + "C"].Style.BackColor;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegCDescription"].Value = sourceRow.Cells[tableString + "CDescription"].Value;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegCIndex"].Value = sourceRow.Cells[tableString + "CIndex"].Value;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegCWavFile"].Value = sourceRow.Cells[tableString + "CWavFile"].Value;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegCPlayLength"].Value = sourceRow.Cells[tableString + "CPlayLength"].Value;

                        // Segment D, the last of the four segments in a row.
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegD"].Value = sourceRow.Cells[tableString + "D"].Value;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegD"].Style.BackColor = sourceRow.Cells[tableString + "D"].Style.BackColor;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegDDescription"].Value = sourceRow.Cells[tableString + "DDescription"].Value;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegDIndex"].Value = sourceRow.Cells[tableString + "DIndex"].Value;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegDWavFile"].Value = sourceRow.Cells[tableString + "DWavFile"].Value;
                        dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells["SegDPlayLength"].Value = sourceRow.Cells[tableString + "DPlayLength"].Value;


                        // Runs after a whole-row copy only; single-cell drops below do not call
                        // it.
                        addRowIndex(dataGridViewSequenceBuilder);

                    }
                    else if (e.Data.GetDataPresent(typeof(DataGridViewTextBoxCell)) &&
                        targetColumnIndex >= 0 &&
                        dataGridViewSequenceBuilder.Columns["PlayLength"].Index != hitTestInfo.ColumnIndex)
                    {
                        // As with rows, the first native format holds the dragged cell object.
                        DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)e.Data.GetData(e.Data.GetFormats(false)[0]);

                        // These three grids share the letter-plus-suffix naming, so the source
                        // column's name plus "Description", "Index", "WavFile" or "PlayLength"
                        // finds the related values in the source row. Example: dragging an SSB
                        // cell from the sounder onto SegC writes SSBDescription into
                        // SegCDescription and SSBWavFile into SegCWavFile.
                        if (cell.DataGridView.Name == "dataGridViewSelectedSet" || cell.DataGridView.Name == "dataGridViewSequenceBuilder" || cell.DataGridView.Name == "dataGridViewSounder")
                        {
                            sourceColumnIndex = cell.ColumnIndex;
                            string sourceColumnString = cell.DataGridView.Columns[sourceColumnIndex].Name.ToString();
                            // The target column name is used as the stem for the sibling columns,
                            // so the suffix lookups expect the drop to land on one of the main
                            // SegA to SegD columns.
                            string targetColumnString = dataGridViewSequenceBuilder.Columns[targetColumnIndex].Name;

                            dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells[targetColumnIndex].Value = cell.Value;
                            dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells[targetColumnIndex].Style.BackColor = cell.Style.BackColor;
                            dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells[targetColumnString + "Description"].Value = cell.DataGridView.Rows[cell.RowIndex].Cells[sourceColumnString + "Description"].Value;
                            dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells[targetColumnString + "Index"].Value = cell.DataGridView.Rows[cell.RowIndex].Cells[sourceColumnString + "Index"].Value;
                            dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells[targetColumnString + "WavFile"].Value = cell.DataGridView.Rows[cell.RowIndex].Cells[sourceColumnString + "WavFile"].Value;
                            dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells[targetColumnString + "PlayLength"].Value = cell.DataGridView.Rows[cell.RowIndex].Cells[sourceColumnString + "PlayLength"].Value;
                        }
                        else if(cell.DataGridView.Name == "dataGridViewTones")
                        {
                            // As for the segment grids, the target column's name is the stem for
                            // the four sibling lookups.
                            string targetColumnString = dataGridViewSequenceBuilder.Columns[targetColumnIndex].Name;

                            dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells[targetColumnIndex].Value = cell.Value;
                            // Carries the yellow set when the drag started, marking the segment as
                            // a tone.
                            dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells[targetColumnIndex].Style.BackColor = cell.Style.BackColor;
                            dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells[targetColumnString + "Description"].Value = cell.DataGridView.Rows[cell.RowIndex].Cells["TonesDescription"].Value;
                            dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells[targetColumnString + "Index"].Value = cell.DataGridView.Rows[cell.RowIndex].Cells["TonesID"].Value;
                            dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells[targetColumnString + "WavFile"].Value = cell.DataGridView.Rows[cell.RowIndex].Cells["TonesWavFile"].Value;
                            dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells[targetColumnString + "PlayLength"].Value = cell.DataGridView.Rows[cell.RowIndex].Cells["TonesPlayLength"].Value;

                        }
                        else if (cell.DataGridView.Name == "dataGridViewMessages")
                        {
                            string targetColumnString = dataGridViewSequenceBuilder.Columns[targetColumnIndex].Name;

                            dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells[targetColumnIndex].Value = cell.Value;
                            // Carries the light grey set when the drag started.
                            dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells[targetColumnIndex].Style.BackColor = cell.Style.BackColor;
                            dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells[targetColumnString + "Description"].Value = cell.DataGridView.Rows[cell.RowIndex].Cells["MessageDescription"].Value;
                            dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells[targetColumnString + "Index"].Value = cell.DataGridView.Rows[cell.RowIndex].Cells["MessageID"].Value;
                            dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells[targetColumnString + "WavFile"].Value = cell.DataGridView.Rows[cell.RowIndex].Cells["MessageWavFile"].Value;
                            dataGridViewSequenceBuilder.Rows[targetRowIndex].Cells[targetColumnString + "PlayLength"].Value = cell.DataGridView.Rows[cell.RowIndex].Cells["MessagePlayLength"].Value;

                        }
                    }
                }
            }
            // Runs after every drop, including refused or ignored ones, so the displayed total
            // always reflects the grid's current contents.
            dataGridViewCalculateSequencePlayLength();

            // Also runs after every drop, after the play length has been recalculated.
            IxdalinSequenceCheck();
        }

        /// <summary>
        /// Accepts every drag entering the builder as a copy; which data is actually used is
        /// decided in the drop handler by testing for row or text-box-cell data.
        /// </summary>
        private void dataGridViewSequenceBuilder_DragEnter(object sender, DragEventArgs e)
        {
            // Must match the Copy effect that the drag sources allow, otherwise no drop takes
            // place.
            e.Effect = DragDropEffects.Copy;
        }
    }
}
