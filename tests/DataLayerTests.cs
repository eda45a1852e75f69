/*
 * Runs the table adapters against a sample database and checks the filters, ordering, keys and
 * columns that the forms use. xUnit creates a new instance for each test, so each Fact gets its
 * own Sample and an empty dataset. Sets reads the program-set list and Codes reads one set's
 * sequences. Save repeats the form's writes, and the last test uses all three to check a new set
 * and an overwrite.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using TorlaTec.Telririo_Main_DatabaseDataSetTableAdapters;
using Xunit;

namespace TorlaTec.Tests
{
    /// <summary>
    /// The table adapters on a fresh sample database (schema + sample rows), called as Form1 and
    /// the save dialog call them.
    /// </summary>
    public class DataLayerTests
    {
        readonly Sample sample = new Sample();
        readonly Telririo_Main_DatabaseDataSet ds = new Telririo_Main_DatabaseDataSet();

        static int[] Ids(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(r => (int)r["ID"]).ToArray();
        }

        // The program-set list as programSort fills it: the four filters repeated per segment group.
        string[] Sets(string customer, string segment, string project, string sounderType)
        {
            // Parameters bind by position to the query's ? marks, so this order must match its
            // text: segment is second in the first group and last in the other three. Example:
            // Sets("Syleza", "%M0003%", "%", "Syleza Wall") sends %M0003% to four places.
            new Program_Set_Table_QueryTableAdapter().FillBy1(ds.Program_Set_Table_Query,
                customer, segment, project, sounderType, customer, project, sounderType,
                segment, customer, project, sounderType, segment, customer, project, sounderType, segment);
            // Sorting the names makes the assertions independent of the order in which the query
            // returns rows.
            return ds.Program_Set_Table_Query.Rows.Cast<DataRow>().Select(r => (string)r["File Name"]).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void ProgramSetListFiltersByCustomerProjectSounderTypeAndSegment()
        {
            Assert.Equal(new[] { "Syleza Ceiling Alarm", "Syleza Wall Standard" }, Sets("Syleza", "%", "%", "%"));
            Assert.Equal(new[] { "Ixdalin Default" }, Sets("Ixdalin", "%", "%", "%"));
            Assert.Equal(new[] { "Syleza Ceiling Alarm" }, Sets("Syleza", "%", "City Airport", "%"));
            Assert.Equal(new[] { "Syleza Wall Standard" }, Sets("Syleza", "%", "%", "Syleza Wall"));
            Assert.Empty(Sets("Syleza", "%", "%", "Ixdalin Base"));

            // Within Syleza Wall Standard, M0003 is only in segment A, M0001 only in B, M0002
            // only in C and M0006 only in D.
            foreach (string code in new[] { "M0003", "M0001", "M0002", "M0006" })
            {
                // Each code sits in a different one of segments A to D, so each segment's
                // parameter group is tested once.
                Assert.Equal(new[] { "Syleza Wall Standard" }, Sets("Syleza", "%" + code + "%", "%", "Syleza Wall"));
            }
            Assert.Empty(Sets("Syleza", "%M0005%", "%", "Syleza Wall"));
            Assert.Equal(new[] { "Syleza Ceiling Alarm", "Syleza Wall Standard" }, Sets("Syleza", "%M0006%", "%", "%"));

            // Sets of a sounder type shared by customer All are listed for every customer, also
            // by the given Fill.
            sample.Execute("INSERT INTO [Sounder Type Table] VALUES (4, 'Shared Base', 20, '0301', 'All')");
            sample.Execute("INSERT INTO [Program Set Table] VALUES (4, 'Shared Basic', 2, 4)");
            sample.Execute("INSERT INTO [Sequence Table] VALUES (9, 6, 1, 1, 1)");
            sample.Execute("INSERT INTO [Program Set XRef] VALUES (9, 4, 9)");
            // Shared Basic now appears for Ixdalin too, although its sounder type belongs to
            // customer All.
            Assert.Equal(new[] { "Ixdalin Default", "Shared Basic" }, Sets("Ixdalin", "%", "%", "%"));
            new Program_Set_Table_QueryTableAdapter().Fill(ds.Program_Set_Table_Query, "Syleza");
            Assert.Equal(new[] { "Shared Basic", "Syleza Ceiling Alarm", "Syleza Wall Standard" },
                ds.Program_Set_Table_Query.Rows.Cast<DataRow>().Select(r => (string)r["File Name"]).OrderBy(n => n));
        }

        [Fact]
        public void MessageSearchFiltersTheCustomersMessages()
        {
            Message_Table_QueryTableAdapter adapter = new Message_Table_QueryTableAdapter();
            // Fill by customer name returns only that customer's own messages, IDs 10 to 15 here,
            // all of them codes starting with M.
            adapter.Fill(ds.Message_Table_Query, "Syleza");
            Assert.Equal(new[] { 10, 11, 12, 13, 14, 15 }, Ids(ds.Message_Table_Query));
            Assert.All(ds.Message_Table_Query.Rows.Cast<DataRow>(), r => Assert.StartsWith("M", (string)r["Message"]));

            // FillBy takes gender, application, certification, language, description and customer
            // in that order. Each call's IDs are compared alone, so FillBy must replace what the
            // previous call filled.
            Func<string, string, string, string, string, int[]> find = (gender, application, certification, language, description) =>
            {
                adapter.FillBy(ds.Message_Table_Query, gender, application, certification, language, description, "Ixdalin");
                return Ids(ds.Message_Table_Query);
            };
            Assert.Equal(new[] { 57, 58, 59, 60, 61, 62 }, find("%", "%", "%", "%", "%"));
            Assert.Equal(new[] { 57, 58, 61 }, find("Female", "%", "%", "%", "%"));
            Assert.Equal(new[] { 57, 58 }, find("Female", "Fire", "%", "%", "%"));
            Assert.Equal(new[] { 61 }, find("%", "%", "None", "%", "%"));
            Assert.Equal(new[] { 58 }, find("%", "%", "%", "German", "%"));
            Assert.Equal(new[] { 59 }, find("%", "%", "%", "%", "%stand by%"));
            Assert.Empty(find("Male", "Test", "%", "%", "%"));

            find("%", "%", "%", "%", "%");
            // With every filter open, the sixth row is ID 62. Its Play Length is a DateTime that
            // carries the duration as its time of day, one minute here.
            DataRow row = ds.Message_Table_Query.Rows[5];
            Assert.Equal("M0029", row["Message"]);
            Assert.Equal(new TimeSpan(0, 1, 0), ((DateTime)row["Play Length"]).TimeOfDay);
            Assert.Equal("Test", row["Application"]);
        }

        [Fact]
        public void CustomerSounderAndMessageTablesAreKeyedAndHoldTheSharedRows()
        {
            new Customer_TableTableAdapter().Fill(ds.Customer_Table);
            // Rows.Find works only because the filled table has a primary key.
            DataRow customer = ds.Customer_Table.Rows.Find(1);
            Assert.Equal("Ixdalin", customer["Customer"]);
            // Vendor id and Product id are stored as hexadecimal text and are parsed here with
            // base 16.
            Assert.Equal(0x1F3A, Convert.ToUInt16(customer["Vendor id"].ToString(), 16));
            Assert.Equal("syleza128", ds.Customer_Table.Rows.Find(2)["Password"]);

            new Sounder_Type_TableTableAdapter().Fill(ds.Sounder_Type_Table, "Syleza");
            Assert.Equal(new[] { 1, 2 }, Ids(ds.Sounder_Type_Table));
            DataRow sounder = ds.Sounder_Type_Table.Rows.Find(2);
            Assert.Equal("Syleza Ceiling", sounder["Sounder Type"]);
            Assert.Equal(4, (int)sounder["Max Messages"]);
            Assert.Equal(0x0201, Convert.ToInt16(ds.Sounder_Type_Table.Rows[0]["Product id"].ToString(), 16));

            new Tones_Selection_QueryTableAdapter().FillBy(ds.Tones_Selection_Query, "Syleza Ceiling");
            Assert.Equal(new[] { "T01", "T03" }, ds.Tones_Selection_Query.Rows.Cast<DataRow>().Select(r => (string)r["Message"]));

            // Ixdalin's messages plus the blank and every tone (customer All), not Syleza's.
            new Message_TableTableAdapter().Fill(ds.Message_Table, 1);
            // IDs 1 to 7 are the blank and the tones of customer All, and 57 to 62 are Ixdalin's
            // messages. Syleza's 10 to 15 are left out, as the Find of 10 below shows.
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 57, 58, 59, 60, 61, 62 }, Ids(ds.Message_Table));
            Assert.Equal("B", ds.Message_Table.Rows.Find((short)1)["Message"]);
            DataRow bmw = ds.Message_Table.Rows.Find((short)62);
            Assert.Equal("M0029", bmw["Message"]);
            Assert.Equal("BMW Tone", bmw["Description"]);
            Assert.Equal("BMW4step.wav", bmw["Wav File Name"]);
            Assert.True(((DateTime)ds.Message_Table.Rows.Find(60)["Play Length"]).TimeOfDay > TimeSpan.FromSeconds(11));
            Assert.Null(ds.Message_Table.Rows.Find(10));
            foreach (DataRow row in ds.Message_Table.Rows)
            {
                string wav = (string)row["Wav File Name"];
                // WavPath is joined to the name without a separator, so it must end with one. An
                // empty name passes without a file check.
                Assert.True(wav == "" || File.Exists(sample.WavPath + wav), wav);
            }

            new Language_TableTableAdapter().Fill(ds.Language_Table);
            Assert.True(ds.Language_Table.Rows.Count >= 2);
        }

        [Fact]
        public void OpenedSetListsItsSequencesInOrder()
        {
            Program_Set_Table_Query1TableAdapter adapter = new Program_Set_Table_Query1TableAdapter();
            adapter.Fill(ds.Program_Set_Table_Query1, "");
            Assert.Empty(ds.Program_Set_Table_Query1.Rows);

            adapter.Fill(ds.Program_Set_Table_Query1, "Syleza Wall Standard");
            // Each row joins the message table four times, once per segment, and the columns are
            // named after those joins, from Message Table for A to Message Table_3 for D.
            Assert.Equal(new[] { "T01", "M0003", "T02" },
                ds.Program_Set_Table_Query1.Rows.Cast<DataRow>().Select(r => (string)r["Message Table.Message"]));
            DataRow last = ds.Program_Set_Table_Query1.Rows[2];
            Assert.Equal(15, last["Message Table_3.ID"]);
            Assert.Equal("SY_M0006.wav", last["Message Table_3.Wav File Name"]);
            Assert.Equal("All clear", last["Message Table_3.Description"]);
            Assert.Equal(TimeSpan.FromSeconds(3), ((DateTime)last["Message Table_3.Play Length"]).TimeOfDay);
            Assert.Equal("Blank Segment", ds.Program_Set_Table_Query1.Rows[1]["Message Table_2.Description"]);
        }

        // The database part of toolStripMenuItemSaveProgramSet_Click: the old sequences of an
        // existing set are deleted, then each builder row becomes a sequence and a link.
        void Save(int programSetId, bool existing, params int[][] rows)
        {
            // Precondition: ds.Sequence_Table already holds the set's sequences, since each link's
            // sequence is looked up there by ID, and the test fills it first. Each old sequence is
            // deleted by its column values, the table's pending changes are sent, and then the
            // link is deleted.
            Sequence_TableTableAdapter sequences = new Sequence_TableTableAdapter();
            Program_Set_XRefTableAdapter links = new Program_Set_XRefTableAdapter();
            if (existing)
            {
                links.FillBy(ds.Program_Set_XRef, programSetId);
                foreach (Telririo_Main_DatabaseDataSet.Program_Set_XRefRow row in ds.Program_Set_XRef)
                {
                    DataRow fr = row;
                    DataRow fRowA = ds.Sequence_Table.Rows.Find((int)fr["Sequence ID"]);
                    sequences.Delete((int)fRowA["ID"], (int)fRowA["Segment A"], (int)fRowA["Segment B"], (int)fRowA["Segment C"], (int)fRowA["Segment D"]);
                    sequences.Update(ds.Sequence_Table);
                    links.Delete((int)fr["ID"], (int)fr["Program Set ID"], (int)fr["Sequence ID"]);
                }
            }
            foreach (int[] r in rows)
            {
                // Each row gives the message IDs for segments A to D. After Update inserts the
                // sequence, the table is refilled so the new row's database ID can be read. The
                // last row is taken as the newest, which the test checks by comparing IDs.
                ds.Sequence_Table.AddSequence_TableRow(r[0], r[1], r[2], r[3]);
                sequences.Update(ds.Sequence_Table);
                sequences.Fill(ds.Sequence_Table);
                DataRow fr = ds.Sequence_Table.Rows[ds.Sequence_Table.Count - 1];
                ds.Program_Set_XRef.AddProgram_Set_XRefRow(programSetId, Convert.ToInt32(fr["ID"]));
                links.Update(ds.Program_Set_XRef);
            }
        }

        /// <summary>
        /// Returns one string per sequence of the named set: its four segment codes joined with
        /// commas, with B for a blank segment.
        /// </summary>
        string[] Codes(string fileName)
        {
            new Program_Set_Table_Query1TableAdapter().Fill(ds.Program_Set_Table_Query1, fileName);
            return ds.Program_Set_Table_Query1.Rows.Cast<DataRow>().Select(r => string.Join(",",
                r["Message Table.Message"], r["Message Table_1.Message"], r["Message Table_2.Message"], r["Message Table_3.Message"])).ToArray();
        }

        [Fact]
        public void SavingWritesNewSetsAndOverwritesExistingOnes()
        {
            // Save looks up sequences in these tables, so they are filled before it is called; the
            // sample holds 8 sequences.
            new Sequence_TableTableAdapter().Fill(ds.Sequence_Table);
            new Program_Set_XRefTableAdapter().Fill(ds.Program_Set_XRef);
            Assert.Equal(8, ds.Sequence_Table.Count);

            // A new set, as the save dialog makes it.
            Program_Set_TableTableAdapter sets = new Program_Set_TableTableAdapter();
            Project_TableTableAdapter projects = new Project_TableTableAdapter();
            // These steps follow the save dialog: insert the project, refill to read its ID,
            // insert the set, then read the set's ID back by name.
            projects.Insert("Depot");
            projects.Fill(ds.Project_Table);
            int project = (int)ds.Project_Table.Rows.Cast<DataRow>().Single(r => (string)r["Project Name"] == "Depot")["ID"];
            sets.Insert("New Set", project, 1);
            sets.FillBy(ds.Program_Set_Table, "New Set");
            int id = (int)ds.Program_Set_Table.Rows[0]["ID"];

            // Rows are message IDs for segments A to D, so {2, 10, 1, 1} gives T01, M0001 and two
            // blanks. Two new sequences raise the count from 8 to 10.
            Save(id, false, new[] { 2, 10, 1, 1 }, new[] { 12, 13, 14, 1 });
            Assert.Equal(new[] { "T01,M0001,B,B", "M0003,M0004,M0005,B" }, Codes("New Set"));
            Assert.Equal(10, ds.Sequence_Table.Count);
            Assert.True((int)ds.Sequence_Table.Rows[9]["ID"] > (int)ds.Sequence_Table.Rows[8]["ID"]);
            Assert.Equal(new[] { "Syleza Wall Standard" }, Sets("Syleza", "%M0003%", "Harbour Tower", "%"));
            Assert.Equal(new[] { "New Set" }, Sets("Syleza", "%M0005%", "Depot", "Syleza Wall"));

            Save(id, true, new[] { 3, 1, 1, 1 });
            Assert.Equal(new[] { "T02,B,B,B" }, Codes("New Set"));
            // Overwriting removed the set's 2 sequences and added 1, so 10 - 2 + 1 = 9 rows
            // remain, with one link left.
            Assert.Equal(9L, sample.Scalar("SELECT COUNT(*) FROM [Sequence Table]"));
            Assert.Equal(1L, sample.Scalar("SELECT COUNT(*) FROM [Program Set XRef] WHERE [Program Set ID] = ?", id));
            Assert.Equal(new[] { "T01,M0001,M0002,B", "M0003,M0004,B,B", "T02,M0001,M0004,M0006" }, Codes("Syleza Wall Standard"));
        }
    }
}
