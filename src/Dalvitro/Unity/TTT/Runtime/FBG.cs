/*
 * Supplies world-editor texts: confirmation and your-world labels, the names of built-in worlds
 * and biomes, and the prompts, hint and errors for entering a new world id and for uploading. Each
 * of the 39 properties wraps one InGame_WorldEditor_Generic key in a newly constructed JWF on
 * every read. The properties are declared out of letter order. Access by name does not depend on
 * declaration order, so reordering them changes no lookup.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FBG : OAF
    {
        public FBG()
        {
        }
        public JWF BB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Confirmation);
        public JWF CB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_YourWorld);
        /// <summary>
        /// AB, the default label, comes after BB and CB, so check the letter rather than the
        /// position when matching a property to its key.
        /// </summary>
        public JWF AB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Default);
        public JWF EB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_City);
        public JWF FB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Circle);
        public JWF DB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Base);
        public JWF NB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Templates);
        public JWF OB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Terrain);
        public JWF MB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Tower);
        public JWF QB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Valley);
        public JWF RB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Wood);
        public JWF PB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Metal);
        public JWF TB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Portal);
        public JWF UB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Square);
        public JWF SB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_River);
        public JWF WB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Colliseum);
        public JWF XB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Desert);
        public JWF VB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Colony);
        public JWF ZB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Mountain);
        public JWF AC => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Prisoner);
        public JWF YB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_MiddleAge);
        /// <summary>
        /// IB, JB and LB are the animal, cave and desolated variants; KB, GB and HB are their dead
        /// counterparts, pairing KB with IB, GB with JB and HB with LB.
        /// </summary>
        public JWF IB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Animals);
        public JWF JB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Caves);
        public JWF KB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_DeadAnimals);
        public JWF LB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Desolated);
        public JWF GB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_DeadCaves);
        public JWF HB => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_DeadDesolated);
        /// <summary>
        /// EC to GC and BC to DC are further world names; the odd key names are used exactly as
        /// they stand.
        /// </summary>
        public JWF EC => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Old);
        public JWF FC => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Refuge);
        public JWF GC => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Sandbox);
        public JWF BC => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Invisible);
        public JWF CC => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Tursto);
        public JWF DC => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Kivel);
        /// <summary>
        /// HC to KC form the new-world-id set: prompt, label, hint and error.
        /// </summary>
        public JWF HC => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_TypeNewWorldId);
        public JWF IC => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_NewWorldId);
        public JWF JC => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_NewWorldIdHint);
        public JWF KC => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_NewWorldIdError);
        /// <summary>
        /// LC and MC cover uploading: the upload error and the sending-file progress text.
        /// </summary>
        public JWF LC => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_UploadError);
        public JWF MC => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_SendingFile);
    }
}
