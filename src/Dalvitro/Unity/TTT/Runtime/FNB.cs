namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;

    public sealed class FNB
    {
        public FNB()
        {
        }

        /// <summary>
        /// Values are given on a 0 to 255 scale per channel, including alpha, as passed to ColourHelpers.FromRGBA.
        /// </summary>
        public static readonly Color AB = ColourHelpers.FromRGBA(0f, 0f, 0f, 128f);
        public static readonly Color BB = ColourHelpers.FromRGBA(0f, 0f, 0f, 168f);
        public static readonly Color CB = ColourHelpers.FromRGBA(40f, 8f, 9f, 255f);
        public static readonly Color DB = ColourHelpers.FromRGBA(255f, 60f, 60f, 255f);
        public static readonly Color EB = ColourHelpers.FromRGBA(86f, 200f, 255f, 255f);
    }
}
