/*
 * Exercises the main form's search tabs, program set viewer, sequence builder and sounder gating
 * against the sample databases. Pick and Open select an item, then call the handler a user's
 * action would raise, and Drop builds the DragEventArgs a drag onto the builder would carry.
 * Filter tests toggle check boxes and compare the sorted column values of the filtered grid;
 * builder tests check the cells, colours and play lengths a drop fills in; save tests count rows
 * of the Sequence Table to see whether a save went through.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TorlaTec.Tests
{
    public class Form1Tests
    {
        // the sorted values of one column of a grid, comma separated
        static string Values(DataGridView grid, string column)
        {
            // Convert.ToString turns an empty cell into an empty entry, and sorting makes the
            // result independent of grid order; an empty grid gives "".
            return string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).OrderBy(v => v));
        }

        // picks an entry of a filter combo box as the user does
        static void Pick(App app, string combo, int index)
        {
            ComboBox box = app.Get<ComboBox>(combo);
            // The handler is called by name after the index is set, so the filter runs on the
            // chosen entry.
            box.SelectedIndex = index;
            app.Call(combo + "_SelectedIndexChanged", box, EventArgs.Empty);
        }

        static void Open(App app, string programSet)
        {
            DataGridView sets = app.Get<DataGridView>("dataGridViewProgramSet");
            // First throws when no row's first cell holds the name, so a missing set fails the
            // test at once.
            sets.CurrentCell = sets.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == programSet).Cells[0];
            app.Click("toolStripMenuItemOpenProgramSet_Click");
        }

        // drops a dragged row or cell on the builder at the screen point of the target cell
        // (row -1: below the last row)
        static void Drop(App app, object dragged, int row, string column)
        {
            DataGridView builder = app.Get<DataGridView>("dataGridViewSequenceBuilder");
            // The default point is centred across the grid and 4 pixels above its bottom edge,
            // which is below the last row while the rows don't fill the grid.
            Point point = new Point(builder.Width / 2, builder.Height - 4);
            if (row >= 0)
            {
                // Scrolling the row to the top puts it on screen, since GetCellDisplayRectangle
                // gives an empty rectangle for a cell scrolled out of view.
                builder.FirstDisplayedScrollingRowIndex = row;
                Rectangle cell = builder.GetCellDisplayRectangle(builder.Columns[column].Index, row, false);
                point = new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
            }
            // DragEventArgs carries screen coordinates, so the client point is converted before
            // the handler maps it back to a cell.
            point = builder.PointToScreen(point);
            app.Call("dataGridViewSequenceBuilder_DragDrop", builder,
                new DragEventArgs(new DataObject(dragged), 0, point.X, point.Y, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        static void Sounder(string vendor, string product)
        {
            // Null values remove the variables, leaving no simulated sounder; the name is set only
            // when a vendor is.
            Environment.SetEnvironmentVariable("FULDFU_VID", vendor);
            Environment.SetEnvironmentVariable("FULDFU_PID", product);
            Environment.SetEnvironmentVariable("FULDFU_NAME", vendor == null ? null : "Syleza Sounder");
        }

        [Fact]
        public void MessageFiltersNarrowTheMessageList()
        {
            using (App app = new App("Syleza"))
            {
                // Tab 1 holds the message search.
                app.Get<TabControl>("tabControlSearch").SelectedIndex = 1;
                DataGridView messages = app.Get<DataGridView>("dataGridViewMessages");
                const string all = "M0001,M0002,M0003,M0004,M0005,M0006";
                Assert.Equal(all, Values(messages, "MessageMessage"));

                // Checking a filter shows its combo and applies its current entry: three of the
                // six messages, all Male.
                app.Get<CheckBox>("checkBoxGender").Checked = true;
                Assert.True(app.Get<ComboBox>("comboBoxGender").Visible);
                Assert.Equal("M0001,M0004,M0006", Values(messages, "MessageMessage"));
                Assert.Equal("Male", Values(messages, "genderDataGridViewTextBoxColumn").Split(',').Distinct().Single());
                // Filters combine: adding the language filter leaves M0006, and switching gender
                // to entry 1 leaves M0002.
                app.Get<CheckBox>("checkBoxLanguage").Checked = true;
                Assert.Equal("M0006", Values(messages, "MessageMessage"));
                Pick(app, "comboBoxGender", 1);
                Assert.Equal("M0002", Values(messages, "MessageMessage"));

                // Unchecking both filters hides the combo and restores all six.
                app.Get<CheckBox>("checkBoxGender").Checked = false;
                app.Get<CheckBox>("checkBoxLanguage").Checked = false;
                Assert.False(app.Get<ComboBox>("comboBoxGender").Visible);
                Assert.Equal(all, Values(messages, "MessageMessage"));

                app.Get<CheckBox>("checkBoxApplication").Checked = true;
                Assert.Equal("M0001,M0002", Values(messages, "MessageMessage"));
                app.Get<CheckBox>("checkBoxDescription").Checked = true;
                // The description text narrows the application filter's M0001 and M0002 to M0002.
                app.Get<TextBox>("textBoxSearchDescription").Text = "feuer";
                Assert.Equal("M0002", Values(messages, "MessageMessage"));
                app.Get<CheckBox>("checkBoxApplication").Checked = false;
                // Without the application filter, "al" keeps three messages.
                app.Get<TextBox>("textBoxSearchDescription").Text = "al";
                Assert.Equal("M0001,M0002,M0006", Values(messages, "MessageMessage"));
                app.Get<CheckBox>("checkBoxCertification").Checked = true;
                // Entry 2 of the certification list narrows those three to M0006.
                Pick(app, "comboBoxCertification", 2);
                Assert.Equal("M0006", Values(messages, "MessageMessage"));

                app.Get<CheckBox>("checkBoxCertification").Checked = false;
                app.Get<CheckBox>("checkBoxDescription").Checked = false;
                Assert.Equal(all, Values(messages, "MessageMessage"));
                // No filter change showed a message box.
                Assert.Empty(app.Dialogs.Messages);
                Assert.Empty(app.Errors);
            }
        }

        [Fact]
        public void ProjectAndSegmentFiltersNarrowTheProgramSetList()
        {
            // False delays Show so the inserted set is already in the database when the lists
            // load.
            using (App app = new App("Syleza", false))
            {
                // a second set of the Syleza Wall type, in the other project, holding M0005
                app.Sample.Execute("INSERT INTO [Program Set Table] VALUES (9, 'Syleza Wall Airport', 2, 1)");
                // Sequence 99 holds id 14 in segment A and 1 in the others; the cross-reference
                // links it to set 9.
                app.Sample.Execute("INSERT INTO [Sequence Table] VALUES (99, 14, 1, 1, 1)");
                app.Sample.Execute("INSERT INTO [Program Set XRef] VALUES (99, 9, 99)");
                app.Show();
                // Tab 2 holds the program set search.
                app.Get<TabControl>("tabControlSearch").SelectedIndex = 2;
                DataGridView sets = app.Get<DataGridView>("dataGridViewProgramSet");
                const string both = "Syleza Wall Airport,Syleza Wall Standard";
                Assert.Equal(both, Values(sets, "fileNameDataGridViewTextBoxColumn"));

                // The project filter starts on an entry holding only the Standard set; entry 1
                // holds Airport.
                app.Get<CheckBox>("checkBoxProject").Checked = true;
                Assert.Equal("Syleza Wall Standard", Values(sets, "fileNameDataGridViewTextBoxColumn"));
                Pick(app, "comboBoxProject", 1);
                Assert.Equal("Syleza Wall Airport", Values(sets, "fileNameDataGridViewTextBoxColumn"));
                app.Get<CheckBox>("checkBoxProject").Checked = false;
                Assert.Equal(both, Values(sets, "fileNameDataGridViewTextBoxColumn"));

                app.Get<CheckBox>("checkBoxSegment").Checked = true;
                Assert.True(app.Get<TextBox>("textBoxSegment").Visible);
                // The segment search keeps only sets with a sequence using that code: M0003 is in
                // Standard, M0005 in Airport, and no set uses T03, so the grid empties.
                app.Get<TextBox>("textBoxSegment").Text = "M0003";
                Assert.Equal("Syleza Wall Standard", Values(sets, "fileNameDataGridViewTextBoxColumn"));
                app.Get<TextBox>("textBoxSegment").Text = "M0005";
                Assert.Equal("Syleza Wall Airport", Values(sets, "fileNameDataGridViewTextBoxColumn"));
                app.Get<TextBox>("textBoxSegment").Text = "T03";
                Assert.Equal("", Values(sets, "fileNameDataGridViewTextBoxColumn"));
                app.Get<CheckBox>("checkBoxSegment").Checked = false;
                Assert.Equal(both, Values(sets, "fileNameDataGridViewTextBoxColumn"));
                Assert.Empty(app.Errors);
            }
        }

        [Fact]
        public void OpeningASetShowsItsSequencesAndAllowsProgrammingOnlyWithAValidSounder()
        {
            // Starts with no sounder so the first status is No Sounder Attached.
            Sounder(null, null);
            using (App app = new App("Syleza"))
            {
                Open(app, "Syleza Wall Standard");
                DataGridView set = app.Get<DataGridView>("dataGridViewSelectedSet");
                ToolStripMenuItem program = app.Get<ToolStripMenuItem>("toolStripMenuItemProgramSounder");
                Assert.Equal("Syleza Wall Standard", app.Get<TextBox>("textBoxSelectedSet").Text);
                // Each row header is its 1-based row number.
                Assert.Equal(new[] { "1", "2", "3" }, set.Rows.Cast<DataGridViewRow>().Select(r => r.HeaderCell.Value));
                Assert.Equal(new object[] { "T01", "M0001", "M0002", "B" }, new[] { "A", "B", "C", "D" }.Select(s => set.Rows[0].Cells["Segment" + s].Value));
                // Colours follow each segment's code: T01 yellow, the two messages light gray, B
                // white.
                Assert.Equal(new[] { Color.Yellow, Color.LightGray, Color.LightGray, Color.White },
                    new[] { "A", "B", "C", "D" }.Select(s => set.Rows[0].Cells["Segment" + s].Style.BackColor));
                // Segment A of row 0 carries T01's id 2, its clip and its description in the
                // columns beside it.
                Assert.Equal(new object[] { 2, "SW_T01.wav", "Slow Whoop" },
                    new[] { "Index", "WavFile", "Description" }.Select(s => set.Rows[0].Cells["SegmentA" + s].Value));
                Assert.Equal("No Sounder Attached", app.Get<TextBox>("textBoxSounderStatus").Text);
                Assert.False(program.Enabled);

                // The finally block clears the simulated sounder even when an assertion fails, so
                // later tests start with none.
                try
                {
                    Sounder("2B4C", "0202");
                    // GetDevice is called directly so the interface looks for the sounder again
                    // after the variables change.
                    app.Get<DFUInterface>("dfu").GetDevice();
                    // Product 0202 is reported invalid and 0201 attached; the set is reopened
                    // after each change before the menu item is checked.
                    Assert.Equal("Invalid Sounder Attached", app.Get<TextBox>("textBoxSounderStatus").Text);
                    Open(app, "Syleza Wall Standard");
                    Assert.False(program.Enabled);
                    Sounder("2B4C", "0201");
                    app.Get<DFUInterface>("dfu").GetDevice();
                    Assert.Equal("Sounder Attached", app.Get<TextBox>("textBoxSounderStatus").Text);
                    Open(app, "Syleza Wall Standard");
                    Assert.True(program.Enabled);
                }
                finally
                {
                    Sounder(null, null);
                }
                // Removing the sounder disables programming without reopening the set.
                app.Get<DFUInterface>("dfu").GetDevice();
                Assert.False(program.Enabled);
                Assert.Empty(app.Errors);
            }
        }

        [Fact]
        public void DroppedRowsAndCellsFillTheBuilderAndPlayLengthsFollowTheLimit()
        {
            using (App app = new App("Syleza"))
            {
                Open(app, "Syleza Wall Standard");
                DataGridView set = app.Get<DataGridView>("dataGridViewSelectedSet");
                DataGridView builder = app.Get<DataGridView>("dataGridViewSequenceBuilder");
                // The builder starts with one row.
                Assert.Equal(1, builder.Rows.Count);

                // A whole row replaces every segment of the target row, whatever column it lands
                // on: set row 2 fills row 0 with T02, M0001, M0004 and M0006.
                Drop(app, set.Rows[2], 0, "SegB");
                // Dropped below the last row, set row 0 becomes a new row, numbered 2 in its
                // header.
                Drop(app, set.Rows[0], -1, null);
                Assert.Equal(2, builder.Rows.Count);
                Assert.Equal("2", builder.Rows[1].HeaderCell.Value);
                Assert.Equal("T02,M0001,M0004,M0006,00:00:15", string.Join(",", new[] { "SegA", "SegB", "SegC", "SegD", "PlayLength" }.Select(c => builder.Rows[0].Cells[c].Value)));
                Assert.Equal(Color.Yellow, builder.Rows[0].Cells["SegA"].Style.BackColor);
                Assert.Equal(3, builder.Rows[0].Cells["SegAIndex"].Value);
                Assert.Equal("SW_T02.wav", builder.Rows[0].Cells["SegAWavFile"].Value);

                // A single cell fills only the target segment with its id, clip and description,
                // and the row's play length is recalculated to 20 seconds with a white cell.
                Drop(app, set.Rows[1].Cells["SegmentB"], 1, "SegD");
                Assert.Equal("M0004", builder.Rows[1].Cells["SegD"].Value);
                Assert.Equal(13, builder.Rows[1].Cells["SegDIndex"].Value);
                Assert.Equal("This is a test message", builder.Rows[1].Cells["SegDDescription"].Value);
                Assert.Equal("00:00:20", builder.Rows[1].Cells["PlayLength"].Value);
                Assert.Equal(Color.White, builder.Rows[1].Cells["PlayLength"].Style.BackColor);
                Assert.Empty(app.Errors);
            }
            using (App app = new App("Ixdalin"))
            {
                DataGridView builder = app.Get<DataGridView>("dataGridViewSequenceBuilder");
                app.Get<TabControl>("tabControlSearch").SelectedIndex = 1;
                DataGridView messages = app.Get<DataGridView>("dataGridViewMessages");
                DataGridViewCell longMessage = messages.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["MessageMessage"].Value == "M0004").Cells["MessageMessage"];
                // Row 32 of Ixdalin's template starts with a light gray SegA and a white play
                // length.
                Assert.Equal(Color.LightGray, builder.Rows[31].Cells["SegA"].Style.BackColor);
                Assert.Equal(Color.White, builder.Rows[31].Cells["PlayLength"].Style.BackColor);

                Drop(app, longMessage, 0, "SegA");
                Assert.Equal("M0004", builder.Rows[0].Cells["SegA"].Value);
                Assert.Equal(Color.Red, builder.Rows[0].Cells["SegA"].Style.BackColor);
                // One M0004 plays 12 seconds; three copies give 3 × 12 = 36, past Ixdalin's
                // 29-second limit, so the play length turns red.
                Assert.Equal("00:00:12", builder.Rows[0].Cells["PlayLength"].Value);
                Assert.Equal(Color.White, builder.Rows[0].Cells["PlayLength"].Style.BackColor);
                Drop(app, longMessage, 0, "SegB");
                Drop(app, longMessage, 0, "SegC");
                Assert.Equal("00:00:36", builder.Rows[0].Cells["PlayLength"].Value);
                Assert.Equal(Color.Red, builder.Rows[0].Cells["PlayLength"].Style.BackColor);
                // The warning tooltip is set when the mouse enters the play length cell, so that
                // handler runs before the text is read.
                app.Call("dataGridViewSequenceBuilder_CellMouseEnter", builder, new DataGridViewCellEventArgs(builder.Columns["PlayLength"].Index, 0));
                Assert.Equal("Warning\r\nPlay Length exceeds 00:00:29", builder.Rows[0].Cells["PlayLength"].ToolTipText);

                // A drop on the protected row is refused: its SegB keeps B and no row is added.
                Drop(app, longMessage, 31, "SegB");
                Assert.True(app.Dialogs.Saw("Protected Sequence: Cannot Edit Segments in Row 32"));
                Assert.Equal("B", builder.Rows[31].Cells["SegB"].Value);
                Assert.Equal(32, builder.Rows.Count);
                // a selection of cells that reaches row 32 blanks none of them
                builder.Rows[31].Cells["SegA"].Selected = true;
                builder.Rows[0].Cells["SegA"].Selected = true;
                // Deletion is refused for the whole selection, so row 0's M0004 stays as well.
                app.Click("deleteCellToolStripMenuItem_Click");
                Assert.True(app.Dialogs.Saw("Protected Sequence: Cannot Delete Segments in Row 32"));
                Assert.Equal(new object[] { "M0004", "M0029" }, new[] { 0, 31 }.Select(r => builder.Rows[r].Cells["SegA"].Value));
                Assert.Empty(app.Errors);
            }
        }

        [Fact]
        public void IxdalinSavesThePlainTemplateButRefusesARowOverTheLimit()
        {
            using (App app = new App("Ixdalin"))
            {
                const string sequences = "SELECT COUNT(*) FROM [Sequence Table]";
                int saveDialogs = 0;
                // Each save dialog gets a fresh name, Ixdalin Template 1, 2 and so on, and
                // saveDialogs counts how many opened.
                app.Dialogs.Answer = form =>
                {
                    if (form is formSaveProgramSet && form.Tag == null)
                    {
                        form.Tag = ++saveDialogs;
                        form.Get<TextBox>("textBoxProgramSetName").Text = "Ixdalin Template " + saveDialogs;
                        form.Get<ComboBox>("comboBoxProject").Text = "Depot";
                        form.BeginInvoke((Action)form.Get<Button>("buttonOK").PerformClick);
                    }
                };
                long before = (long)app.Sample.Scalar(sequences);
                app.Click("toolStripMenuItemSaveProgramSet_Click");
                // The plain template saves one sequence per row, 32 in all, without a play length
                // error.
                Assert.Equal(before + 32, app.Sample.Scalar(sequences));
                Assert.False(app.Dialogs.Saw("Playlength Error"));

                app.Get<TabControl>("tabControlSearch").SelectedIndex = 1;
                DataGridView messages = app.Get<DataGridView>("dataGridViewMessages");
                // Putting M0029 into segment A of the second row makes that row too long to save.
                Drop(app, messages.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["MessageMessage"].Value == "M0029").Cells["MessageMessage"], 1, "SegA");
                app.Click("toolStripMenuItemSaveProgramSet_Click");
                Assert.True(app.Dialogs.Saw("Playlength Error"));
                // The error comes before the save dialog, so no second dialog opens and no
                // sequences are added.
                Assert.Equal(1, saveDialogs);
                Assert.Equal(before + 32, app.Sample.Scalar(sequences));
                Assert.Empty(app.Errors);
            }
        }
    }
}
