using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Supplies the controls screen titles, AB for PC and BB for mobile, as a new JWF on each read.
    /// </summary>
    public sealed class TAG : CKF
    {
        public TAG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.InGame_Controls_PC_Title);
        public JWF BB => new JWF(LocalisedStrings.InGame_Controls_Mobile_Title);
    }
}
