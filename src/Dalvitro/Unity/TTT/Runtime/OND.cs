/*
 * Holds ten textures that are set once in the constructor and can only be read from outside, since
 * every property has a private setter.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;

    public sealed class OND
    {
        public Texture2D KB { get; private set; }
        public Texture2D LB { get; private set; }
        public Texture2D MB { get; private set; }
        public Texture2D NB { get; private set; }
        public Texture2D OB { get; private set; }
        public Texture2D PB { get; private set; }
        public Texture2D QB { get; private set; }
        public Texture2D RB { get; private set; }
        public Texture2D SB { get; private set; }
        public Texture2D TB { get; private set; }
        
        public OND(
            Texture2D texture1, Texture2D texture2, Texture2D texture3, Texture2D texture4,
            Texture2D texture5, Texture2D texture6, Texture2D texture7, Texture2D texture8,
            Texture2D texture9, Texture2D texture10
            )
        {
            // Parameters map in order to the properties: texture1 goes to KB, and so on through
            // texture10 to TB.
            this.KB = texture1; this.LB = texture2; this.MB = texture3; this.NB = texture4;
            this.OB = texture5; this.PB = texture6; this.QB = texture7; this.RB = texture8;
            this.SB = texture9; this.TB = texture10;
        }
    }
}
