/*
 * Builds one language entity for each of the twelve fixed config slots, in slot order, and selects
 * the entity whose code matches the saved setting. Rows and Columns describe a 3 by 4 grid, which
 * the view fills by reading the list in order, so the list must hold at least twelve entries.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class LanguageModel
	{
		public int Columns { get; private set; }
		public int Rows { get; private set; }
		public List<LanguageEntity> LanguageList { get; private set; }
		public LanguageEntity CurrentLanguage { get; private set; }
		public string CurrentCode { get; private set; }

		public LanguageModel()
		{
			Rows = 3;
			Columns = 4;
			CurrentCode = GameSettings.Instance.LanguageCode;

			IEnumerable<LanguageConfig> lConfigs = GetConfigs();
			LanguageList = new List<LanguageEntity>();
			foreach (LanguageConfig lConfig in lConfigs)
			{
				LanguageList.Add(new LanguageEntity(lConfig.Code, lConfig.Name, lConfig.FlagId));
			}

			// SingleOrDefault throws if two configs share the current code; with no match,
			// CurrentLanguage stays null and nothing is selected.
			LanguageEntity lCurrent = LanguageList.SingleOrDefault(IsCurrent);
			if (lCurrent != null)
			{
				lCurrent.Select();
			}
			CurrentLanguage = lCurrent;
		}

		private static IEnumerable<LanguageConfig> GetConfigs()
		{
			LanguageConfigTable lTable = ConfigDatabase.Get<LanguageConfigTable>();
			return new LanguageConfig[]
			{
				lTable.Language1, lTable.Language2, lTable.Language3, lTable.Language4,
				lTable.Language5, lTable.Language6, lTable.Language7, lTable.Language8,
				lTable.Language9, lTable.Language10, lTable.Language11, lTable.Language12
			};
		}

		private bool IsCurrent(LanguageEntity iLanguage)
		{
			return iLanguage.Code == CurrentCode;
		}
	}
}
