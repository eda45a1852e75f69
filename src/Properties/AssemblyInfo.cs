using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("TorlaTec")]
[assembly: AssemblyDescription("Builds the message sequences of a programmable sounder, keeps them as program sets in the database and programs the sounder over USB.")]
[assembly: AssemblyCompany("TorlaTec")]
[assembly: AssemblyProduct("TorlaTec Sounder Programmer")]
[assembly: AssemblyCopyright("Copyright © TorlaTec")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("TorlaTec.Tests")]
