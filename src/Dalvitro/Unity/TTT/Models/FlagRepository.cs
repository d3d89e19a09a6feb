/*
 * Holds an in-memory table of flags, each pairing a numeric code with a translation key, and looks
 * them up by code. The constructor fills the table once, and lookups walk it in order. Any unknown
 * code resolves to the first entry, code 0, so callers never get a missing flag. FlagData resolves
 * its label through the translation provider on each read, so labels follow whatever translation
 * is current.
 */
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Models
{
    public class FlagRepo : IFlagRepo
    {
        public FlagRepo()
        {
            // Entry order matters only for the fallback: the first flag added is what unknown
            // codes resolve to.
            flags = new List<FlagData>();

            Add(000, "FlagData.TableTennis");

            // Leading zeros in these literals are cosmetic; C# has no octal literals, so 011 is
            // eleven. The Language.Flag values in LanguageRepo point at these codes, for example
            // 232 for English.
            Add(011, "FlagData.Argentina");
            Add(014, "FlagData.Australia");
            Add(015, "FlagData.Austria");
            Add(016, "FlagData.Azerbaijan");
            Add(021, "FlagData.Belarus");
            Add(022, "FlagData.Belgium");
            Add(032, "FlagData.Brazil");
            Add(035, "FlagData.Bulgaria");
            Add(040, "FlagData.Canada");
	        Add(044, "FlagData.Romania");
            Add(045, "FlagData.Chile");
            Add(046, "FlagData.China");
            Add(049, "FlagData.Colombia");
            Add(054, "FlagData.CostaRica");
            Add(056, "FlagData.Croatia");
            Add(059, "FlagData.Cyprus");
            Add(060, "FlagData.CzechRepublic");
            Add(061, "FlagData.Denmark");
            Add(065, "FlagData.Ecuador");
            Add(066, "FlagData.Egypt");
            Add(070, "FlagData.Estonia");
            Add(075, "FlagData.Finland");
            Add(076, "FlagData.France");
            Add(083, "FlagData.Germany");
            Add(086, "FlagData.Greece");
            Add(099, "FlagData.HongKong");
            Add(100, "FlagData.Hungary");
            Add(101, "FlagData.Iceland");
            Add(102, "FlagData.India");
            Add(103, "FlagData.Indonesia");
            Add(106, "FlagData.Ireland");
            Add(108, "FlagData.Israel");
            Add(109, "FlagData.Italy");
            Add(111, "FlagData.Japan");
            Add(114, "FlagData.Kazakhstan");
            Add(118, "FlagData.SouthKorea");
            Add(119, "FlagData.Kuwait");
            Add(122, "FlagData.Latvia");
            Add(123, "FlagData.Lebanon");
            Add(128, "FlagData.Lithuania");
            Add(129, "FlagData.Luxembourg");
            Add(134, "FlagData.Malaysia");
            Add(137, "FlagData.Malta");
            Add(143, "FlagData.Mexico");
            Add(156, "FlagData.Netherlands");
            Add(158, "FlagData.NewZealand");
            Add(165, "FlagData.Norway");
            Add(167, "FlagData.Pakistan");
            Add(172, "FlagData.Paraguay");
            Add(173, "FlagData.Peru");
            Add(174, "FlagData.Philippines");
            Add(176, "FlagData.Poland");
            Add(177, "FlagData.Portugal");
            Add(179, "FlagData.Qatar");
            Add(181, "FlagData.Russia");
            Add(192, "FlagData.SaudiArabia");
            Add(197, "FlagData.Singapore");
            Add(199, "FlagData.Slovakia");
            Add(200, "FlagData.Slovenia");
            Add(203, "FlagData.SouthAfrica");
            Add(206, "FlagData.Spain");
            Add(212, "FlagData.Sweden");
            Add(213, "FlagData.Switzerland");
            Add(218, "FlagData.Thailand");
            Add(225, "FlagData.Turkey");
            Add(230, "FlagData.Ukraine");
            Add(231, "FlagData.UnitedArabEmirates");
            Add(232, "FlagData.UnitedKingdom");
            Add(233, "FlagData.UnitedStates");
            Add(234, "FlagData.Uruguay");
            Add(238, "FlagData.Vietnam");

            Add(245, "FlagData.England");
            Add(246, "FlagData.Scotland");
            Add(247, "FlagData.Wales");
            
            Add(249, "FlagData.UnitedNationsOfMiletix");
            Add(250, "FlagData.Pirate");
        }

		/// <summary>
		/// Codes are not checked for duplicates; if two entries shared a code, the indexer and
		/// Contains would only see the first.
		/// </summary>
		private List<FlagData> flags { get; set; }

        private void Add(ushort code, string labelId)
        {
            flags.Add(new FlagData(code, labelId));
        }

        /// <summary>
        /// Returns the first match from a linear scan. A code not in the table, such as 999,
        /// returns the code 0 entry instead of throwing.
        /// </summary>
        public FlagData this[int code]
        {
            get
            {
                foreach (var flag in flags)
                    if (flag.Code == code)
                        return flag;

                return flags[0];
            }
        }

        /// <summary>
        /// Use this to tell a real match from the indexer's fallback, since both return a FlagData.
        /// </summary>
        public bool Contains(int code)
        {
            foreach (var flag in flags)
                if (flag.Code == code)
                    return true;

            return false;
        }

        /// <summary>
        /// The result keeps the order and length of codes, duplicates included, so GetInOrder(76,
        /// 999) gives the France entry followed by the fallback entry.
        /// </summary>
        public FlagData[] GetInOrder(params int[] codes)
        {
            return codes.Select(c => this[c]).ToArray();
        }
    }

	public struct FlagData
	{
		private readonly string labelId;

		/// <summary>
		/// Chains to the parameterless constructor so the struct's auto-property backing field is
		/// assigned before Code is set, which older C# compilers require.
		/// </summary>
		public FlagData(ushort code, string labelId) : this()
        {
            Code = code;
			this.labelId = labelId;
		}

		public ushort Code { get; private set; }
		/// <summary>
		/// Looked up again on every read rather than cached.
		/// </summary>
		public string Label => TempTranslationsProvider.Get(labelId);
	}
}
