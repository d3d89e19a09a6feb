/*
 * Loads an assembly from a file name and returns it as a reflection Assembly.
 */
using System.Reflection;

namespace Dalvitro.Unity.TTT.Interfaces
{
    /// <summary>
    /// Loads assemblies.
    /// </summary>
    public interface IAssemblyLoader
    {
        #region Public methods

        Assembly LoadFile(string name);
        #endregion

    }
}
