namespace Dalvitro.Unity.TTT.Runtime
{
    /// Data container class to hold transferrable information about a glass
    /// that needs to be spawned
    public sealed class WW
    {
        /// Initializes a new instance of the <see cref="WW" /> class
        public WW(string path, uint height, string bundle)
        {
            // Parameter order (path, height, bundle) differs from the property order; check call
            // sites when changing the signature.
            DB = bundle;
            EB = path;
            FB = height;
        }

        /// Assetbundle the glass is a part of
        public string DB { get; private set; }

        /// Path in the assetbundle the glass is available from
        public string EB { get; private set; }

        /// Height in millimeters
        public uint FB { get; private set; }
    }
}
