/*
 * Loads an assembly by file name from the folder that holds the assembly defining this object's
 * runtime type.
 */
using System.IO;
using System.Reflection;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public class AssemblyLoader : IAssemblyLoader
    {
        public Assembly LoadFile(string name)
        {
            // GetType() uses the runtime type, so a subclass in another assembly resolves names
            // against its own folder.
            var fullPath = Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), name);

            var assembly = Assembly.LoadFile(fullPath);

            return assembly;
        }
    }
}
