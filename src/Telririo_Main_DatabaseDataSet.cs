/*
 * Defines an in-memory schema for the program's database: one DataTable subclass per table or
 * saved query, each created with the columns the code reads, added to the set in the constructor
 * and exposed through a read-only property. Message columns come from one shared helper, so every
 * table that carries a message has the same five names and types, with a prefix where one query
 * returns several messages side by side. Only the customer, sounder type and message tables and
 * the two tables with auto-numbered keys have a primary key; the rest are plain row lists.
 */
using System;
using System.Collections;
using System.Data;

namespace TorlaTec
{
    /// <summary>
    /// Typed dataset over the Telririo Main Database: each table is named as the table or saved
    /// query it is filled from, with the columns the program reads. ID columns are Int32, play
    /// lengths are times of day (DateTime).
    /// </summary>
    public class Telririo_Main_DatabaseDataSet : DataSet
    {
        public Telririo_Main_DatabaseDataSet()
        {
            DataSetName = "Telririo_Main_DatabaseDataSet";
            // Each table is built and stored in its property in one step; adapters map to the
            // table's own name, such as "Customer Table", not to the property name.
            Tables.Add(Customer_Table = new Customer_TableDataTable());
            Tables.Add(Sounder_Type_Table = new Sounder_Type_TableDataTable());
            Tables.Add(Message_Table = new Message_TableDataTable());
            Tables.Add(Message_Table_Query = new Message_Table_QueryDataTable());
            Tables.Add(Tones_Selection_Query = new Tones_Selection_QueryDataTable());
            Tables.Add(Program_Set_Table_Query = new Program_Set_Table_QueryDataTable());
            Tables.Add(Program_Set_Table_Query1 = new Program_Set_Table_Query1DataTable());
            Tables.Add(Sequence_Table = new Sequence_TableDataTable());
            Tables.Add(Program_Set_XRef = new Program_Set_XRefDataTable());
            Tables.Add(Project_Table = new Project_TableDataTable());
            Tables.Add(Gender_Table = new Gender_TableDataTable());
            Tables.Add(Application_Table = new Application_TableDataTable());
            Tables.Add(Certification_Table = new Certification_TableDataTable());
            Tables.Add(Language_Table = new Language_TableDataTable());
            Tables.Add(Program_Set_Table = new Program_Set_TableDataTable());
        }

        /// <summary>
        /// Set only by the constructor, so this property and the entry in Tables are the same
        /// object.
        /// </summary>
        public Customer_TableDataTable Customer_Table { get; private set; }

        public Sounder_Type_TableDataTable Sounder_Type_Table { get; private set; }

        public Message_TableDataTable Message_Table { get; private set; }

        public Message_Table_QueryDataTable Message_Table_Query { get; private set; }

        public Tones_Selection_QueryDataTable Tones_Selection_Query { get; private set; }

        public Program_Set_Table_QueryDataTable Program_Set_Table_Query { get; private set; }

        public Program_Set_Table_Query1DataTable Program_Set_Table_Query1 { get; private set; }

        public Sequence_TableDataTable Sequence_Table { get; private set; }

        public Program_Set_XRefDataTable Program_Set_XRef { get; private set; }

        public Project_TableDataTable Project_Table { get; private set; }

        public Gender_TableDataTable Gender_Table { get; private set; }

        public Application_TableDataTable Application_Table { get; private set; }

        public Certification_TableDataTable Certification_Table { get; private set; }

        public Language_TableDataTable Language_Table { get; private set; }

        public Program_Set_TableDataTable Program_Set_Table { get; private set; }

        // Adds the columns of a message row as the queries name them: prefix + Message,
        // Description, ID, Wav File Name and Play Length.
        private static void AddMessageColumns(DataTable table, string prefix)
        {
            table.Columns.Add(prefix + "Message");
            table.Columns.Add(prefix + "Description");
            // ID and Play Length are typed so their values compare and sort as numbers and times,
            // while the other three stay strings. With the prefix "Message Table_1." the columns
            // become "Message Table_1.Message", "Message Table_1.ID" and so on.
            table.Columns.Add(prefix + "ID", typeof(int));
            table.Columns.Add(prefix + "Wav File Name");
            table.Columns.Add(prefix + "Play Length", typeof(DateTime));
        }

        // New rows get IDs -1, -2, ... until the database assigns the real one.
        private static DataColumn[] AddAutoIncrementKey(DataTable table)
        {
            DataColumn id = table.Columns.Add("ID", typeof(int));
            // AutoIncrement fills ID only when a row is added without an ID value, as the Add
            // helpers below do by passing null.
            id.AutoIncrement = true;
            id.AutoIncrementSeed = -1;
            id.AutoIncrementStep = -1;
            return new DataColumn[] { id };
        }

        /// <summary>
        /// Implementing IEnumerable lets foreach run over the table itself, yielding its DataRow
        /// objects in row order.
        /// </summary>
        public class Customer_TableDataTable : DataTable, IEnumerable
        {
            public Customer_TableDataTable() : base("Customer Table")
            {
                // The key makes Rows.Find work by ID and rejects a second row with the same ID.
                PrimaryKey = new DataColumn[] { Columns.Add("ID", typeof(int)) };
                Columns.Add("Customer");
                Columns.Add("Password");
                Columns.Add("Vendor id");
            }

            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }
        }

        public class Sounder_Type_TableDataTable : DataTable
        {
            public Sounder_Type_TableDataTable() : base("Sounder Type Table")
            {
                PrimaryKey = new DataColumn[] { Columns.Add("ID", typeof(int)) };
                Columns.Add("Sounder Type");
                Columns.Add("Max Messages", typeof(int));
                Columns.Add("Product id");
                Columns.Add("Customer");
            }
        }

        public class Message_TableDataTable : DataTable
        {
            public Message_TableDataTable() : base("Message Table")
            {
                AddMessageColumns(this, "");
                // The key is set after the helper has created ID and is looked up by name, so it
                // relies on the helper's exact "ID" spelling. Because of the key, a fill that does
                // not clear first refreshes rows with a matching ID instead of adding copies.
                PrimaryKey = new DataColumn[] { Columns["ID"] };
            }
        }

        public class Message_Table_QueryDataTable : DataTable
        {
            public Message_Table_QueryDataTable() : base("Message Table Query")
            {
                // This table has no key, so a fill into it without clearing appends duplicate
                // rows.
                AddMessageColumns(this, "");
                Columns.Add("Application");
                Columns.Add("Certification");
                Columns.Add("Gender");
                Columns.Add("Language");
                Columns.Add("Customer");
            }
        }

        public class Tones_Selection_QueryDataTable : DataTable
        {
            public Tones_Selection_QueryDataTable() : base("Tones Selection Query")
            {
                AddMessageColumns(this, "");
                Columns.Add("Sounder Type");
            }
        }

        public class Program_Set_Table_QueryDataTable : DataTable
        {
            public Program_Set_Table_QueryDataTable() : base("Program Set Table Query")
            {
                // The four message columns differ only by their prefix, "Message Table." and then
                // "Message Table_1." to "_3.". A result column whose name does not match one of
                // these exactly is added as an extra column instead of filling this one.
                Columns.Add("Customer");
                Columns.Add("File Name");
                Columns.Add("ID", typeof(int));
                Columns.Add("Message Table.Message");
                Columns.Add("Message Table_1.Message");
                Columns.Add("Message Table_2.Message");
                Columns.Add("Message Table_3.Message");
                Columns.Add("Project Name");
                Columns.Add("Sounder Type");
            }
        }

        public class Program_Set_Table_Query1DataTable : DataTable
        {
            public Program_Set_Table_Query1DataTable() : base("Program Set Table Query1")
            {
                // This gives 21 columns: File Name, then the five message columns for each of the
                // four prefixes, for example "Message Table_2.Play Length".
                Columns.Add("File Name");
                AddMessageColumns(this, "Message Table.");
                AddMessageColumns(this, "Message Table_1.");
                AddMessageColumns(this, "Message Table_2.");
                AddMessageColumns(this, "Message Table_3.");
            }
        }

        public class Sequence_TableDataTable : DataTable
        {
            public Sequence_TableDataTable() : base("Sequence Table")
            {
                // ID is both the key and the auto-increment column, so added rows get temporary
                // negative IDs that stay unique within the table.
                PrimaryKey = AddAutoIncrementKey(this);
                Columns.Add("Segment A", typeof(int));
                Columns.Add("Segment B", typeof(int));
                Columns.Add("Segment C", typeof(int));
                Columns.Add("Segment D", typeof(int));
            }

            /// <summary>
            /// DataTable has no Count of its own. This returns the number of rows, including rows
            /// that are marked deleted but not yet accepted.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            public DataRow AddSequence_TableRow(int segmentA, int segmentB, int segmentC, int segmentD)
            {
                // Null for ID lets AutoIncrement assign it. The segments go in by position, so
                // their order must match the columns added in the constructor, A to D.
                return Rows.Add(null, segmentA, segmentB, segmentC, segmentD);
            }
        }

        public class Program_Set_XRefDataTable : DataTable, IEnumerable
        {
            public Program_Set_XRefDataTable() : base("Program Set XRef")
            {
                PrimaryKey = AddAutoIncrementKey(this);
                Columns.Add("Program Set ID", typeof(int));
                Columns.Add("Sequence ID", typeof(int));
            }

            public Program_Set_XRefRow AddProgram_Set_XRefRow(int programSetId, int sequenceId)
            {
                // The cast holds only because the overrides below make this table create
                // Program_Set_XRefRow rows; without them Rows.Add would build plain DataRow
                // objects and the cast would throw.
                return (Program_Set_XRefRow)Rows.Add(null, programSetId, sequenceId);
            }

            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            /// <summary>
            /// Both overrides are needed: GetRowType tells DataTable which row class to expect, and
            /// NewRowFromBuilder constructs it.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(Program_Set_XRefRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new Program_Set_XRefRow(builder);
            }
        }

        public class Program_Set_XRefRow : DataRow
        {
            /// <summary>
            /// The constructor is internal, so rows are created through the table; the builder ties
            /// each row to its table's columns.
            /// </summary>
            internal Program_Set_XRefRow(DataRowBuilder builder) : base(builder)
            {
            }
        }

        public class Project_TableDataTable : DataTable
        {
            public Project_TableDataTable() : base("Project Table")
            {
                // This table and the lookup tables below have no key, so their IDs are not checked
                // for uniqueness.
                Columns.Add("ID", typeof(int));
                Columns.Add("Project Name");
            }
        }

        public class Gender_TableDataTable : DataTable
        {
            public Gender_TableDataTable() : base("Gender Table")
            {
                Columns.Add("ID", typeof(int));
                Columns.Add("Gender");
            }
        }

        public class Application_TableDataTable : DataTable
        {
            public Application_TableDataTable() : base("Application Table")
            {
                Columns.Add("ID", typeof(int));
                Columns.Add("Application");
            }
        }

        public class Certification_TableDataTable : DataTable
        {
            public Certification_TableDataTable() : base("Certification Table")
            {
                Columns.Add("ID", typeof(int));
                Columns.Add("Certification");
            }
        }

        public class Language_TableDataTable : DataTable
        {
            public Language_TableDataTable() : base("Language Table")
            {
                Columns.Add("ID", typeof(int));
                Columns.Add("Language");
            }
        }

        public class Program_Set_TableDataTable : DataTable
        {
            public Program_Set_TableDataTable() : base("Program Set Table")
            {
                // The ID-like columns are typed int so they compare with the int IDs of the other
                // tables without conversion.
                Columns.Add("ID", typeof(int));
                Columns.Add("File Name");
                Columns.Add("Project ID", typeof(int));
                Columns.Add("Sounder Type ID", typeof(int));
            }
        }
    }
}
