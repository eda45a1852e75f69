/*
 * Dialog that loads sounder types on Load through the table adapter, passing it the customer
 * string given to the constructor. OK copies the chosen ID into SounderID and closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace TorlaTec
{
    public partial class FormSelectSounder : Form
    {
        private string customer;

        public int SounderID;

        public FormSelectSounder(string customer)
        {
            InitializeComponent();
            this.customer = customer;
        }

        private void FormSelectSounder_Load(object sender, EventArgs e)
        {
            sounder_Type_TableTableAdapter.Fill(telririo_Main_DatabaseDataSet.Sounder_Type_Table, customer);
            // bound after the fill: Mono selects the first item only when the list has rows at binding
            comboBoxSounder.DataSource = telririo_Main_DatabaseDataSet.Sounder_Type_Table;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, OK does nothing and the dialog stays open, because buttonOK
            // has no DialogResult of its own.
            if (comboBoxSounder.SelectedValue != null)
            {
                SounderID = (int)comboBoxSounder.SelectedValue;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
