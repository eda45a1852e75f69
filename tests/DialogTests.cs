/*
 * Drives the main form's dialogs through App's scripted hooks: Password and SounderIndex preset
 * what a prompt returns, Reply answers message boxes, and Answer is handed each modal form to fill
 * in and close. Each test builds an App for one customer database, runs menu handlers by name and
 * checks grids, form fields and saved rows; most end by checking that no errors were recorded.
 * Saved reads a program set back from the sample database as one string, so a whole save is
 * compared in one assertion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TorlaTec.Tests
{
    public class DialogTests
    {
        // the saved sequences of a program set: "<project>/<sounder type id>:A,B,C,D" in order
        const string Saved = "SELECT group_concat(r, ' ') FROM (SELECT j.[Project Name] || '/' || p.[Sounder Type ID] || ':' || "
            + "s.[Segment A] || ',' || s.[Segment B] || ',' || s.[Segment C] || ',' || s.[Segment D] AS r "
            + "FROM [Program Set Table] p JOIN [Project Table] j ON j.ID = p.[Project ID] "
            + "JOIN [Program Set XRef] x ON x.[Program Set ID] = p.ID JOIN [Sequence Table] s ON s.ID = x.[Sequence ID] "
            + "WHERE p.[File Name] = ? ORDER BY s.ID)";

        [Fact]
        public void WrongThenRightPasswordLogsInWithTheCustomersRules()
        {
            // False keeps the form hidden, so the password hooks are set before Show runs the
            // login.
            using (App app = new App("Ixdalin", false))
            {
                string right = app.Dialogs.Password;
                app.Dialogs.Password = "wrong";
                // The first message, the invalid-password warning, puts the right password back
                // and is answered OK, so the second try logs in.
                app.Dialogs.Reply = text =>
                {
                    app.Dialogs.Password = right;
                    return DialogResult.OK;
                };
                app.Show();

                Assert.True(app.Dialogs.Saw("Invalid Password - Try Again"));
                Assert.Equal("Ixdalin", app.Get<string>("Customer"));
                // Ixdalin's rules are a 29-second play limit and a 32-row template whose last row,
                // index 31, starts with M0029.
                Assert.Equal(TimeSpan.FromSeconds(29), app.Form.sequenceTimeMax);
                DataGridView builder = app.Get<DataGridView>("dataGridViewSequenceBuilder");
                Assert.Equal(32, builder.Rows.Count);
                Assert.Equal("M0029", builder.Rows[31].Cells["SegA"].Value);
                Assert.Empty(app.Errors);
            }
        }

        [Fact]
        public void SelectingASecondSounderTypeSetsItsTypeLimitAndProductId()
        {
            using (App app = new App("Syleza"))
            {
                // Index 1 picks the second entry of the sounder type list.
                app.Dialogs.SounderIndex = 1;
                app.Click("selectSounderToolStripMenuItem_Click");

                Assert.Equal(2, app.Form.SounderID);
                Assert.Equal("Syleza Ceiling", app.Get<ToolStripTextBox>("toolStripTextBoxSounderType").Text);
                Assert.Equal(4, app.Form.SounderMaxMessages);
                // Type 2 allows 4 messages and carries product id 0x0202.
                Assert.Equal(0x0202, app.Form.SounderProductID);
                Assert.Empty(app.Errors);
            }
        }

        [Fact]
        public void PlayingAMessageEmptiesTheQueueAndAMissingFileIsReported()
        {
            using (App app = new App("Syleza"))
            {
                // With every clip present, playing drains the PlayList queue and shows no read
                // error.
                app.Click("toolStripMenuItemPlayMessage_Click");
                Assert.Empty(app.Get<Queue<string>>("PlayList"));
                Assert.False(app.Dialogs.Saw("Unable to read"));

                // Removing every clip makes the next play fail to read them.
                foreach (string wav in Directory.GetFiles(app.Sample.WavPath))
                {
                    File.Delete(wav);
                }
                app.Click("toolStripMenuItemPlayMessage_Click");
                Assert.True(app.Dialogs.Saw("Unable to read one or more .wav File"));
                Assert.Empty(app.Errors);
            }
        }

        [Fact]
        public void SavingANewSetThenOverwritingItKeepsTheBuildersSequences()
        {
            using (App app = new App("Syleza"))
            {
                const string count = "SELECT COUNT(*) FROM [Sequence Table]";
                long sequences = (long)app.Sample.Scalar(count);
                app.Dialogs.Answer = form =>
                {
                    // Tag marks the save dialog as filled, so a form handed over again is not
                    // filled and confirmed twice; BeginInvoke posts the OK click to run on the
                    // form's message loop after the callback returns.
                    if (form is formSaveProgramSet && form.Tag == null)
                    {
                        form.Tag = "answered";
                        form.Get<TextBox>("textBoxProgramSetName").Text = "Lobby";
                        form.Get<ComboBox>("comboBoxProject").Text = "Depot";
                        form.BeginInvoke((Action)form.Get<Button>("buttonOK").PerformClick);
                    }
                };
                DataGridView builder = app.Get<DataGridView>("dataGridViewSequenceBuilder");
                Put(builder, 0, "SegA", "M0001", 10);
                Put(builder, 0, "SegB", "T01", 2);
                app.Click("toolStripMenuItemSaveProgramSet_Click");
                // The numbers come from the Index cells: M0001 is saved as 10 and T01 as 2, while
                // the untouched C and D segments are stored as 1.
                Assert.Equal("Depot/1:10,2,1,1", app.Sample.Scalar(Saved, "Lobby"));

                Put(builder, 0, "SegA", "M0003", 12);
                app.Click("AddSequencetoolStripMenuItem_Click");
                Put(builder, 1, "SegA", "M0002", 11);
                Put(builder, 1, "SegB", "M0004", 13);
                app.Click("toolStripMenuItemSaveProgramSet_Click");

                Assert.True(app.Dialogs.Saw("already exists. Overwrite?"));
                Assert.Equal("Depot/1:12,1,1,1 Depot/1:11,13,1,1", app.Sample.Scalar(Saved, "Lobby"));
                // The first save added one sequence and the second holds two; a net gain of two,
                // not three, shows the overwrite replaced the first.
                Assert.Equal(sequences + 2, app.Sample.Scalar(count));
                Assert.Empty(app.Errors);
            }
        }

        [Fact]
        public void TheAboutBoxShowsTheAssemblysProduct()
        {
            using (App app = new App("Syleza"))
            {
                string shown = null;
                app.Dialogs.Answer = form =>
                {
                    // The label is read while the about box is open, then the box is closed with
                    // its own OK button.
                    shown = form.Get<Label>("labelProductName").Text;
                    form.Get<Button>("okButton").PerformClick();
                };
                app.Click("aboutToolStripMenuItem_Click");

                Assert.Equal(typeof(Form1).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product, shown);
            }
        }

        /// <summary>
        /// Sets both the shown code and its numeric id, because saving takes the id from the Index
        /// column beside each segment.
        /// </summary>
        static void Put(DataGridView builder, int row, string segment, string code, int id)
        {
            builder.Rows[row].Cells[segment].Value = code;
            builder.Rows[row].Cells[segment + "Index"].Value = id;
        }
    }
}
