using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    ///     Allows to provide a base path to where the input parameter value should be.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class GIF : Attribute
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="GIF" /> class.
        /// </summary>
        public GIF()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="GIF" /> class.
        /// </summary>
        /// <param name="basePath">The base path.</param>
        [ZHF]
        public GIF([GIF] string basePath)
        {
            // The parameterless constructor leaves BasePath null; IIF, MIF and PIF derive from
            // this class and only ever reach that constructor.
            BasePath = basePath;
        }

        /// <summary>
        ///     Gets the base path.
        /// </summary>
        /// <value>
        ///     The base path.
        /// </value>
        [ZHF]
        public string BasePath { get; private set; }
    }
}
