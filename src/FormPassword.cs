/*
 * Masked-password dialog: OK or Cancel closes it, and CustomerPassword returns the typed text.
 */
using System.Windows.Forms;

namespace TorlaTec
{
    public partial class FormPassword : Form
    {
        public FormPassword()
        {
            InitializeComponent();
        }

        public string CustomerPassword
        {
            get { return textBoxPassword.Text; }
        }
    }
}
