using System.Reflection;

using Dalvitro.Unity.TTT.Android.Play;

[assembly: TTTProductName(UnityAppName.APPLICATION)]
[assembly: TTTGameTypeId("D6F2A343-49BF-447A-B389-33BA91B257BB")]

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("Dalvitro.Unity.TTT.Android.Play.UI")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Sample Games")]
[assembly: AssemblyProduct("Dalvitro.Unity.TTT.Android.Play.UI")]
[assembly: AssemblyCopyright("Copyright © Sample Games 2020")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyVersion("2.0.1208.3")]
[assembly: AssemblyFileVersion("2.0.721.319")]

namespace Dalvitro.Unity.TTT.Runtime {
    internal class AssemblyInfoAttribute: System.Attribute {
        public AssemblyInfoAttribute (string str) {}
    }
}
