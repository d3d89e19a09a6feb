/*
 * Reads the native licence status and keeps the last definite answer in Settings.History.Licensed.
 */
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces;


namespace Dalvitro.Unity.TTT.Android.Play.Licensing
{
	public class LicenceChecker : ILicenceChecker
	{
		private readonly ILicenceCheckerAdapter adapter;

		public LicenceChecker(ILicenceCheckerAdapter adapter)
		{
			this.adapter = adapter;
		}

		public bool IsLicensed
		{
			get
			{
				// Status 2 stores and returns licensed, and 3 stores and returns unlicensed. Any
				// other status returns the stored answer, or licensed when nothing is stored yet.
				switch (adapter.GetStatus())
				{
					case 0:
					case 1:
						return Settings.History.Licensed ?? true;
					
					case 2:
						Settings.History.Licensed = true;
						return true;
					
					case 3:
						Settings.History.Licensed = false;
						return false;
					
					default:
						return Settings.History.Licensed ?? true;
				}
			}
		}

		public void BeginCheck()
		{
			adapter.BeginCheck();
		}
	}
}
