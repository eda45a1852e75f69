/*
 * Asks for a program set name and a project and, on OK, finds or creates the program set row. It
 * leaves the row's ID in ProgramSetID and whether the set already existed in ExistingProgramSet
 * for the caller. Load fills the dataset's project table, which feeds the combo box and is
 * searched by ProjectID, so a typed project that is not listed gets inserted. An existing set is
 * not written here; the user only confirms the overwrite.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TorlaTec
{
    public partial class formSaveProgramSet : Form
    {
        private int sounderId;

        public bool ExistingProgramSet;
        public int ProgramSetID;

        public formSaveProgramSet(int sounderId)
        {
            InitializeComponent();
            this.sounderId = sounderId;
        }

        private void formSaveProgramSet_Load(object sender, EventArgs e)
        {
            project_TableTableAdapter.Fill(telririo_Main_DatabaseDataSet.Project_Table);
            comboBoxProject.DataSource = telririo_Main_DatabaseDataSet.Project_Table;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string name = textBoxProgramSetName.Text.Trim();
            string project = comboBoxProject.Text.Trim();
            // Both fields are trimmed first, so a field of spaces alone counts as empty.
            if (name == "" || project == "")
            {
                MessageBox.Show(this, "Enter a program set name and a project", "Save Program Set",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Telririo_Main_DatabaseDataSet.Program_Set_TableDataTable sets = telririo_Main_DatabaseDataSet.Program_Set_Table;
            program_Set_TableTableAdapter.FillBy(sets, name);
            if (sets.Rows.Count > 0)
            {
                if (MessageBox.Show(this, "Program set " + name + " already exists. Overwrite?", "Save Program Set",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                ExistingProgramSet = true;
            }
            else
            {
                // The new set carries the dialog's sounder ID, and refilling by name reads back
                // the ID the database gave it.
                program_Set_TableTableAdapter.Insert(name, ProjectID(project), sounderId);
                program_Set_TableTableAdapter.FillBy(sets, name);
                ExistingProgramSet = false;
            }
            // If several rows share the name, the last one filled is taken.
            ProgramSetID = (int)sets.Rows[sets.Rows.Count - 1]["ID"];
            DialogResult = DialogResult.OK;
        }

        // the ID of the named project, added to the Project Table when it is new
        private int ProjectID(string project)
        {
            // Names compare as exact strings, and the first match wins.
            Func<DataRow> find = () => telririo_Main_DatabaseDataSet.Project_Table.Rows.Cast<DataRow>()
                .FirstOrDefault(r => r["Project Name"].ToString() == project);
            DataRow row = find();
            if (row == null)
            {
                project_TableTableAdapter.Insert(project);
                project_TableTableAdapter.Fill(telririo_Main_DatabaseDataSet.Project_Table);
                row = find();
            }
            return (int)row["ID"];
        }
    }
}
