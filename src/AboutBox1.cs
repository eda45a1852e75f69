using System.Reflection;
using System.Windows.Forms;

namespace TorlaTec
{
    partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            labelProductName.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product;
            labelVersion.Text = "Version " + assembly.GetName().Version;
            labelCopyright.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright;
            textBoxDescription.Text = assembly.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description;
            // Reads labelProductName back, so it must follow the product assignment above.
            Text = "About " + labelProductName.Text;
        }
    }
}
