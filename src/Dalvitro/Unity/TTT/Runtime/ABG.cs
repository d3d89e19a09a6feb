/*
 * Maps 37 read-only properties, AB through KC, to localised labels for editor tabs, world
 * features, transform fields and movement domains. Each getter constructs a new JWF from one
 * LocalisedStrings member on every read. The class holds no fields, so two reads never return the
 * same instance. The constructor does nothing, so any two instances behave the same.
 */
using Dalvitro.Unity.TTT.Localisation;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ABG : SZE
    {
        public ABG()
        {
        }
        public JWF AB => new JWF(LocalisedStrings.General_Tabs_Avatars);
        public JWF BB => new JWF(LocalisedStrings.General_Tabs_Bubbles);
        public JWF CB => new JWF(LocalisedStrings.General_Tabs_Taunts);
        public JWF DB => new JWF(LocalisedStrings.General_Tabs_Custom);
        public JWF EB => new JWF(LocalisedStrings.General_Tabs_Items);
        public JWF FB => new JWF(LocalisedStrings.General_Tabs_Physics);
        public JWF GB => new JWF(LocalisedStrings.General_Tabs_MapItems);
        public JWF HB => new JWF(LocalisedStrings.General_Tabs_Environment);
        /// <summary>
        /// IB, JB and MB, and PB through DC, read Shared_General keys rather than General_Tabs
        /// keys, so renaming a tab key leaves them untouched.
        /// </summary>
        public JWF IB => new JWF(LocalisedStrings.Shared_General_Doors);
        public JWF JB => new JWF(LocalisedStrings.Shared_General_Dyno);
        public JWF KB => new JWF(LocalisedStrings.General_Tabs_Entities);
        public JWF LB => new JWF(LocalisedStrings.General_Tabs_Animals);
        public JWF MB => new JWF(LocalisedStrings.Shared_General_NPCs);
        public JWF NB => new JWF(LocalisedStrings.General_Tabs_Vehicles);
        public JWF OB => new JWF(LocalisedStrings.General_Tabs_World);
        public JWF PB => new JWF(LocalisedStrings.Shared_General_Weather);
        public JWF QB => new JWF(LocalisedStrings.Shared_General_Sky);
        public JWF RB => new JWF(LocalisedStrings.Shared_General_Wind);
        public JWF SB => new JWF(LocalisedStrings.Shared_General_Flora);
        public JWF TB => new JWF(LocalisedStrings.Shared_General_Fauna);
        public JWF UB => new JWF(LocalisedStrings.Shared_General_Terrain);
        public JWF VB => new JWF(LocalisedStrings.Shared_General_Ability);
        public JWF WB => new JWF(LocalisedStrings.Shared_General_Hill);
        public JWF XB => new JWF(LocalisedStrings.Shared_General_Hole);
        public JWF YB => new JWF(LocalisedStrings.Shared_General_River);
        public JWF ZB => new JWF(LocalisedStrings.Shared_General_Lake);
        public JWF AC => new JWF(LocalisedStrings.Shared_General_Ocean);
        public JWF BC => new JWF(LocalisedStrings.Shared_General_Path);
        public JWF CC => new JWF(LocalisedStrings.Shared_General_Zone);
        public JWF DC => new JWF(LocalisedStrings.Shared_General_Beach);
        /// <summary>
        /// EC, FC and GC read InGame_WorldEditor_Generic keys, the same key family FBG uses, so
        /// editing those entries changes the texts in both classes.
        /// </summary>
        public JWF EC => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Size);
        public JWF FC => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Position);
        public JWF GC => new JWF(LocalisedStrings.InGame_WorldEditor_Generic_Rotation);
        /// <summary>
        /// HC to KC label ground, air, water and combined land-water; KC reads its own key and is
        /// not built by joining HC and JC.
        /// </summary>
        public JWF HC => new JWF(LocalisedStrings.General_Ground);
        public JWF IC => new JWF(LocalisedStrings.General_Air);
        public JWF JC => new JWF(LocalisedStrings.General_Water);
        public JWF KC => new JWF(LocalisedStrings.General_LandWater);
    }
}
