/*
 * Tests the sounder side against a simulated device described by the FULDFU environment variables:
 * vendor, product, name and a file that receives its flash contents. DFUFiles builds the flash
 * image, and DFUInterface adds a DFU suffix, programs the image, reads it back and reports
 * connection and progress through events; the form ties both to its Program Sounder, Save DFU and
 * Read Sounder items. Image layout, suffix bytes and CRC are checked byte for byte, while progress
 * is polled with Reach.Wait because the interface reports it asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TorlaTec.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and disposes it afterwards, so Dispose resets the
    /// sounder even when a test fails.
    /// </summary>
    public class SounderTests : IDisposable
    {
        /// <summary>
        /// Pairs the set grid's SegmentX columns with the sounder grid's SSX columns.
        /// </summary>
        static readonly string[] Segments = { "A", "B", "C", "D" };

        // attaches the simulated sounder (vendor null: none)
        static void Sounder(string vendor, string product, string flash = null)
        {
            Environment.SetEnvironmentVariable("FULDFU_VID", vendor);
            Environment.SetEnvironmentVariable("FULDFU_PID", product);
            Environment.SetEnvironmentVariable("FULDFU_NAME", vendor == null ? null : "Syleza Sounder");
            Environment.SetEnvironmentVariable("FULDFU_FLASH", flash);
        }

        // the DFU suffix CRC: CRC-32 without the final inversion
        static uint Crc(byte[] data, int length)
        {
            // Reflected CRC-32 with polynomial 0xEDB88320 starting from all ones; returning
            // without the final XOR gives the value the DFU suffix stores over every byte before
            // dwCRC.
            uint crc = 0xFFFFFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc >> 1) ^ ((crc & 1) != 0 ? 0xEDB88320 : 0);
                }
            }
            return crc;
        }

        // no sounder after each test
        public void Dispose()
        {
            Sounder(null, null);
        }

        static void Open(App app, string programSet)
        {
            DataGridView sets = app.Get<DataGridView>("dataGridViewProgramSet");
            sets.CurrentCell = sets.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == programSet).Cells[0];
            app.Click("toolStripMenuItemOpenProgramSet_Click");
        }

        [Fact]
        public void ImageHoldsHeaderFileTableSettingsWordsTextAndAlignedClips()
        {
            Sample sample = new Sample();
            string text = "T01,M00,M01,BBB\nM02,BBB,BBB,BBB\n";
            List<string> wavs = new List<string> { "SY_M0001.wav", "SY_M0002.wav", "SY_M0003.wav" };
            List<int> ids = new List<int> { 2, 10, 11, 1, 12, 1, 1, 1 };
            // Write returns true once temp.ful holds the three clips, the eight ids and the text.
            Assert.True(new DFUFiles(2, "Test").Write(wavs, ids, text, 40));

            byte[] image = File.ReadAllBytes(sample.DfuPath + "temp.ful");
            // The table is made of 34-byte entries: a 16-bit type word, a 24-byte name from offset
            // 2 (offset 6 in the header entry) right-aligned in 23 characters plus a NUL, then the
            // length at 26 and the data offset at 30.
            Func<int, int, int> word = (entry, at) => BitConverter.ToUInt16(image, 34 * entry + at);
            Func<int, int, long> dword = (entry, at) => BitConverter.ToUInt32(image, 34 * entry + at);
            Func<int, string> name = entry => Encoding.ASCII.GetString(image, 34 * entry + 2 + (entry == 0 ? 4 : 0), 24);
            Assert.Equal(new[] { 0x7E7E, 1, 1 }, new[] { word(0, 0), word(0, 2), word(0, 4) });
            Assert.Equal("Test".PadLeft(23) + "\0", name(0));
            // Entry 1 describes the text block, placed at 0x800.
            Assert.Equal(new object[] { 1, "MessageFile".PadLeft(23) + "\0", (long)text.Length, 0x800L },
                new object[] { word(1, 0), name(1), dword(1, 26), dword(1, 30) });
            Assert.Equal(text, Encoding.ASCII.GetString(image, 0x800, text.Length));
            // Clips start at 0x900 and the offset advances by (length / 256 + 1) * 256, so a
            // 1000-byte clip takes 1024 bytes and an exact 512-byte clip takes 768.
            long offset = 0x900;
            for (int i = 0; i < wavs.Count; i++)
            {
                byte[] clip = File.ReadAllBytes(sample.WavPath + wavs[i]);
                Assert.Equal(new object[] { 2, wavs[i].PadLeft(23) + "\0", (long)clip.Length, offset },
                    new object[] { word(i + 2, 0), name(i + 2), dword(i + 2, 26), dword(i + 2, 30) });
                Assert.Equal(clip, image.Skip((int)offset).Take(clip.Length));
                offset += (clip.Length / 256 + 1) * 256;
            }
            // The 36 entries after the five used ones are all zero.
            Assert.All(image.Skip(34 * 5).Take(34 * 36), b => Assert.Equal(0, b));
            // The ids are stored as 16-bit words from 0x700, followed by a 0 word.
            Assert.Equal(ids.Concat(new[] { 0 }), Enumerable.Range(0, 9).Select(i => (int)BitConverter.ToUInt16(image, 0x700 + 2 * i)));

            // With one clip missing, Write reports failure.
            File.Delete(sample.WavPath + "SY_M0002.wav");
            Assert.False(new DFUFiles(2, "Test").Write(wavs, ids, text, 40));
        }

        [Fact]
        public void InterfaceReportsTheSounderAndProgramsAndReadsItsFlash()
        {
            string dir = new Sample().DfuPath;
            SynchronizationContext context = SynchronizationContext.Current;
            // the interface posts its status events to the context it was made on
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            DFUInterface dfu = new DFUInterface();
            SynchronizationContext.SetSynchronizationContext(context);
            List<ConectionEventArgs> connections = new List<ConectionEventArgs>();
            List<StateEventArgs> states = new List<StateEventArgs>();
            dfu.EventSounderConnectionState += (s, e) => connections.Add(e);
            // Status events come from other threads, so the list is locked on every access.
            dfu.EventSounderStatus += (s, e) => { lock (states) states.Add(e); };
            try
            {
                Sounder(null, null);
                dfu.GetDevice();
                Assert.Equal(enConnectionState.enDisconnected, connections.Last().state);
                Sounder("2B4C", "0201", dir + "flash.bin");
                dfu.GetDevice();
                ConectionEventArgs c = connections.Last();
                Assert.Equal(new object[] { enConnectionState.enAttached, 0x2B4C, 0x201, "Syleza Sounder" }, new object[] { c.state, c.VendorId, c.ProductId, c.SounderName });
                Assert.Equal(enConnectionState.enAttached, dfu.IsConnected());

                // Seed 7 gives the same 3000 bytes on every run.
                byte[] image = new byte[3000];
                new Random(7).NextBytes(image);
                File.WriteAllBytes(dir + "image.ful", image);
                // A missing input fails; the foreign file is built for product 0x202 so it can be
                // refused later.
                Assert.False(dfu.CreateDfuFile(dir + "missing.ful", dir + "x.dfu", "", 0x201, 0x2B4C, 512));
                Assert.True(dfu.CreateDfuFile(dir + "image.ful", dir + "image.dfu", "Syleza Sounder", 0x201, 0x2B4C, 512));
                Assert.True(dfu.CreateDfuFile(dir + "image.ful", dir + "foreign.dfu", "", 0x202, 0x2B4C, 512));
                byte[] file = File.ReadAllBytes(dir + "image.dfu");
                Assert.Equal(image, file.Take(3000));
                // bcdDevice, idProduct, idVendor, bcdDFU 1.00, "UFD", bLength, dwCRC
                Assert.Equal(new byte[] { 0, 2, 1, 2, 0x4C, 0x2B, 0, 1, 85, 70, 68, 16 }, file.Skip(3000).Take(12));
                // dwCRC covers the image and the 12 suffix bytes before it, 3012 in all.
                Assert.Equal(Crc(file, 3012), BitConverter.ToUInt32(file, 3012));
                // Flipping one bit inside the image makes the stored CRC wrong.
                file[9] ^= 1;
                File.WriteAllBytes(dir + "broken.dfu", file);
                // Upgrade refuses a file for another product, a file whose CRC fails and a .ful
                // with no suffix.
                Assert.False(dfu.Upgrade(dir + "foreign.dfu", 1));
                Assert.False(dfu.Upgrade(dir + "broken.dfu", 1));
                Assert.False(dfu.Upgrade(dir + "image.ful", 1));
                Assert.False(dfu.ReadDevice(dir + "read.ful", 1, 1, 1));

                // The upgrade is started only after the first status event has arrived.
                Assert.True(Reach.Wait(() => { lock (states) return states.Count > 0; }));
                Assert.True(dfu.Upgrade(dir + "image.dfu", 1));
                // Programming runs in the background; Verify Pass at 100 percent marks the end,
                // after which the flash file holds the image.
                Assert.True(Reach.Wait(() => dfu.GetOperationString() == "Verify Pass"));
                Assert.Equal("100", dfu.GetOperationPercent());
                Assert.Equal(image, File.ReadAllBytes(dir + "flash.bin"));
                lock (states)
                {
                    Assert.Contains(states, s => s.eOperation == enSysOperation.ERASE && s.sOperation == "Erasing");
                    Assert.Contains(states, s => s.eOperation == enSysOperation.UPGRADE && s.sOperation == "Programming");
                    Assert.Contains(states, s => s.eOperation == enSysOperation.VERIFY && s.Progress <= 100);
                }

                // Both read methods run in turn, and read.ful is deleted first so each must write
                // it afresh.
                foreach (Func<string, bool> read in new Func<string, bool>[] { f => dfu.ReadDevice(f, 1, 1, 1), f => dfu.UpLoad(f, 1) })
                {
                    File.Delete(dir + "read.ful");
                    Assert.True(read(dir + "read.ful"));
                    Assert.True(Reach.Wait(() => dfu.GetOperationString() == "Read Complete"));
                    Assert.Equal(image, File.ReadAllBytes(dir + "read.ful"));
                    // Abort returns the interface to Idle at 000 percent before the next read.
                    dfu.Abort();
                    Assert.True(Reach.Wait(() => dfu.GetOperationString() == "Idle" && dfu.GetOperationPercent() == "000"));
                }
                // After Detach the sounder is disconnected and programming fails.
                dfu.Detach();
                Assert.Equal(enConnectionState.enDisconnected, dfu.IsConnected());
                Assert.False(dfu.Upgrade(dir + "image.dfu", 1));
            }
            finally
            {
                dfu.CloseDFUInterface();
            }

            // made on a thread without a context, it still reports its status
            DFUInterface pooled = null;
            // A new thread has no SynchronizationContext, so the interface is made here without
            // one.
            Thread maker = new Thread(() => pooled = new DFUInterface());
            maker.Start();
            maker.Join();
            ManualResetEvent reported = new ManualResetEvent(false);
            pooled.EventSounderStatus += (s, e) => reported.Set();
            // Five seconds are allowed for the first status event.
            Assert.True(reported.WaitOne(5000));
            pooled.CloseDFUInterface();
        }

        [Fact]
        public void ProgramSounderWritesTheOpenSetAndReadSounderShowsIt()
        {
            using (App app = new App("Syleza", false))
            {
                // The sounder is set before Show so the startup check finds it attached.
                string flash = app.Sample.Folder + "/flash.bin", dfuPath = app.Sample.DfuPath;
                Sounder("2B4C", "0201", flash);
                app.Show();
                Assert.Equal("Sounder Attached", app.Get<TextBox>("textBoxSounderStatus").Text);
                Assert.Equal(Color.Green, app.Get<TextBox>("textBoxSounderStatus").BackColor);
                Open(app, "Syleza Wall Standard");
                Assert.True(app.Get<ToolStripMenuItem>("toolStripMenuItemProgramSounder").Enabled);
                // the progress dialog closes itself when the sounder reports Verify Pass
                app.Click("toolStripMenuItemProgramSounder_Click");
                Assert.Empty(app.Dialogs.Messages);
                byte[] image = File.ReadAllBytes(dfuPath + "temp.ful");
                Assert.Equal(image, File.ReadAllBytes(flash));

                DataGridView set = app.Get<DataGridView>("dataGridViewSelectedSet");
                DataGridView sounder = app.Get<DataGridView>("dataGridViewSounder");
                app.Click("readSounder_Click");
                // Reading runs in the background, so the test waits for the set's three rows.
                Assert.True(Reach.Wait(() => sounder.Rows.Count == 3));
                Assert.Equal(image, File.ReadAllBytes(dfuPath + "sounder.ful"));
                // The sounder grid lists the same segments, row by row, as the opened set.
                Assert.Equal(set.Rows.Cast<DataGridViewRow>().SelectMany(r => Segments.Select(s => r.Cells["Segment" + s].Value)),
                    sounder.Rows.Cast<DataGridViewRow>().SelectMany(r => Segments.Select(s => r.Cells["SS" + s].Value)));

                // a sounder programmed from another database
                image[0x702] = 0xE7;
                // 0x702 is the second id word of the table at 0x700, so changing it breaks the
                // match with this database's ids.
                File.WriteAllBytes(flash, image);
                app.Click("readSounder_Click");
                Assert.True(Reach.Wait(() => app.Dialogs.Saw("Invalid Sounder File: File read error - Not programmed from this Database")));
                // A rejected image leaves the sounder grid empty.
                Assert.Equal(0, sounder.Rows.Count);

                // 001: the sounder refuses the file (another product id)
                Sounder("2B4C", "0202", flash);
                // Each failing click reports its code in the last message box.
                app.Click("toolStripMenuItemProgramSounder_Click");
                Assert.Equal("Programming Error: Error Code 001", app.Dialogs.Messages.Last());
                // 002: the DFU file cannot be written
                Sounder("2B4C", "0201", flash);
                // A directory named temp.dfu stops the DFU file from being written.
                File.Delete(dfuPath + "temp.dfu");
                Directory.CreateDirectory(dfuPath + "temp.dfu");
                app.Click("toolStripMenuItemProgramSounder_Click");
                Assert.Equal("Programming Error: Error Code 002", app.Dialogs.Messages.Last());
                // 004: a .wav is missing (003, no interface, cannot happen once Form1 is loaded)
                File.Delete(app.Sample.WavPath + "SY_M0001.wav");
                app.Click("toolStripMenuItemProgramSounder_Click");
                Assert.Equal("Programming Error: Error Code 004", app.Dialogs.Messages.Last());
                // None of the failures changed the flash written by the successful programming.
                Assert.Equal(image, File.ReadAllBytes(flash));
                Assert.Empty(app.Errors);
            }
        }

        [Fact]
        public void SaveDfuFileWritesAFileTheSounderAccepts()
        {
            using (App app = new App("Syleza", false))
            {
                // The expected path is the DFU folder plus the set's name and .dfu.
                string flash = app.Sample.Folder + "/flash.bin", saved = app.Sample.DfuPath + "Syleza Wall Standard.dfu";
                Sounder("2B4C", "0201", flash);
                app.Show();
                // the dialog opens in the DFU folder with the set's name
                app.Dialogs.Answer = form => form.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                Open(app, "Syleza Wall Standard");
                app.Click("toolStripMenuItemSaveDFU_Click");
                Assert.True(File.Exists(saved));
                DFUInterface dfu = app.Get<DFUInterface>("dfu");
                // The saved file is accepted and programmed like the one Program Sounder makes,
                // leaving the flash equal to temp.ful.
                Assert.True(dfu.Upgrade(saved, 1));
                Assert.True(Reach.Wait(() => dfu.GetOperationString() == "Verify Pass"));
                Assert.Equal(File.ReadAllBytes(app.Sample.DfuPath + "temp.ful"), File.ReadAllBytes(flash));

                File.Delete(app.Sample.WavPath + "SY_M0002.wav");
                app.Click("toolStripMenuItemSaveDFU_Click");
                // With a clip missing, Save DFU shows this one message and no other.
                Assert.Equal("Programming Error: Unable to create binary file", app.Dialogs.Messages.Single());
                Assert.Empty(app.Errors);
            }
        }

        [Theory]
        [InlineData(null, null, "No Sounder Attached")]
        [InlineData("1F3A", "0201", "Invalid Sounder Attached")]
        public void StatusBoxTellsTheSounderAtStartAndOnADeviceChange(string vendor, string product, string status)
        {
            // Set before the App is made, so the startup check sees this sounder or none.
            Sounder(vendor, product);
            using (App app = new App("Syleza"))
            {
                TextBox box = app.Get<TextBox>("textBoxSounderStatus");
                Assert.Equal(status, box.Text);
                // No sounder shows orange, a sounder of another vendor red.
                Assert.Equal(vendor == null ? Color.Orange : Color.Red, box.BackColor);
                Open(app, "Syleza Wall Standard");
                Assert.False(app.Get<ToolStripMenuItem>("toolStripMenuItemProgramSounder").Enabled);

                // WM_DEVICECHANGE, DBT_DEVNODES_CHANGED
                Sounder("2B4C", "0201");
                // With the sounder now 2B4C/0201, the device change message alone makes the status
                // attached and enables programming without reopening the set.
                app.Call("WndProc", Message.Create(app.Form.Handle, 0x219, (IntPtr)7, IntPtr.Zero));
                Assert.Equal("Sounder Attached", box.Text);
                Assert.True(app.Get<ToolStripMenuItem>("toolStripMenuItemProgramSounder").Enabled);
                Assert.Empty(app.Errors);
            }
        }
    }
}
