/*
 * English descriptions for the trophy entries, one getter per trophy index from 000 to 033, 34 in
 * all. Each getter wraps the Text key whose name repeats the TrophyData_ prefix and ends in the
 * same three-digit suffix. A new LocalText is built on every read, so nothing is cached or shared
 * between calls.
 */
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations;

namespace Dalvitro.Unity.TTT.UI.en
{
    /// <summary>
    /// The interface fixes these property names, so adding a trophy needs a new property here, a
    /// matching Text key and the interface member, with the three-digit suffix kept equal on all of
    /// them.
    /// </summary>
    public class TrophyDataTranslations : ITrophyDataTranslations
    {
        #region Public Properties

        /// <summary>
        /// Suffixes must line up: TrophyData_000 reads TrophyData_TrophyData_000, and a wrong digit
        /// that still names an existing key would show another trophy's text instead of failing to
        /// compile.
        /// </summary>
        public LocalText TrophyData_000 => new LocalText(Text.TrophyData_TrophyData_000);
        public LocalText TrophyData_001 => new LocalText(Text.TrophyData_TrophyData_001);
        public LocalText TrophyData_002 => new LocalText(Text.TrophyData_TrophyData_002);
        public LocalText TrophyData_003 => new LocalText(Text.TrophyData_TrophyData_003);
        public LocalText TrophyData_004 => new LocalText(Text.TrophyData_TrophyData_004);
        public LocalText TrophyData_005 => new LocalText(Text.TrophyData_TrophyData_005);
        public LocalText TrophyData_006 => new LocalText(Text.TrophyData_TrophyData_006);
        public LocalText TrophyData_007 => new LocalText(Text.TrophyData_TrophyData_007);
        public LocalText TrophyData_008 => new LocalText(Text.TrophyData_TrophyData_008);
        public LocalText TrophyData_009 => new LocalText(Text.TrophyData_TrophyData_009);
        public LocalText TrophyData_010 => new LocalText(Text.TrophyData_TrophyData_010);
        public LocalText TrophyData_011 => new LocalText(Text.TrophyData_TrophyData_011);
        public LocalText TrophyData_012 => new LocalText(Text.TrophyData_TrophyData_012);
        public LocalText TrophyData_013 => new LocalText(Text.TrophyData_TrophyData_013);
        public LocalText TrophyData_014 => new LocalText(Text.TrophyData_TrophyData_014);
        public LocalText TrophyData_015 => new LocalText(Text.TrophyData_TrophyData_015);
        public LocalText TrophyData_016 => new LocalText(Text.TrophyData_TrophyData_016);
        public LocalText TrophyData_017 => new LocalText(Text.TrophyData_TrophyData_017);
        public LocalText TrophyData_018 => new LocalText(Text.TrophyData_TrophyData_018);
        public LocalText TrophyData_019 => new LocalText(Text.TrophyData_TrophyData_019);
        public LocalText TrophyData_020 => new LocalText(Text.TrophyData_TrophyData_020);
        public LocalText TrophyData_021 => new LocalText(Text.TrophyData_TrophyData_021);
        public LocalText TrophyData_022 => new LocalText(Text.TrophyData_TrophyData_022);
        public LocalText TrophyData_023 => new LocalText(Text.TrophyData_TrophyData_023);
        public LocalText TrophyData_024 => new LocalText(Text.TrophyData_TrophyData_024);
        public LocalText TrophyData_025 => new LocalText(Text.TrophyData_TrophyData_025);
        public LocalText TrophyData_026 => new LocalText(Text.TrophyData_TrophyData_026);
        public LocalText TrophyData_027 => new LocalText(Text.TrophyData_TrophyData_027);
        public LocalText TrophyData_028 => new LocalText(Text.TrophyData_TrophyData_028);
        public LocalText TrophyData_029 => new LocalText(Text.TrophyData_TrophyData_029);
        public LocalText TrophyData_030 => new LocalText(Text.TrophyData_TrophyData_030);
        public LocalText TrophyData_031 => new LocalText(Text.TrophyData_TrophyData_031);
        public LocalText TrophyData_032 => new LocalText(Text.TrophyData_TrophyData_032);
        /// <summary>
        /// Last entry, 033; any trophy index above it has no string in this class.
        /// </summary>
        public LocalText TrophyData_033 => new LocalText(Text.TrophyData_TrophyData_033);

        #endregion
    }
}
