/*
 * Loads an assembly file that sits beside this class's own assembly. It combines that assembly's
 * directory with the given file name and calls Assembly.LoadFile.
 */
using System.IO;
using System.Reflection;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class YT : XT
    {
        public Assembly AB(string fileName)
        {
            var codeBase = GetType().Assembly.Location;
            var path = Path.GetDirectoryName(codeBase);
            var combine = Path.Combine(path, fileName);
            Assembly load = Assembly.LoadFile(combine);
            return load;
        }
    }
}
