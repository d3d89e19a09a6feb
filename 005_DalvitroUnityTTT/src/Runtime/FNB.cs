namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;

    public sealed class FNB
    {
        public FNB()
        {
        }

        /// <summary>
        /// Values are given on a 0 to 255 scale per channel, including alpha, as passed to XJ.FB.
        /// </summary>
        public static readonly Color AB = XJ.FB(0f, 0f, 0f, 128f);
        public static readonly Color BB = XJ.FB(0f, 0f, 0f, 168f);
        public static readonly Color CB = XJ.FB(40f, 8f, 9f, 255f);
        public static readonly Color DB = XJ.FB(255f, 60f, 60f, 255f);
        public static readonly Color EB = XJ.FB(86f, 200f, 255f, 255f);
    }
}
