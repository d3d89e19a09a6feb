/*
 * Single read-write switch for whether targeted ads are shown.
 */
namespace Dalvitro.Unity.TTT.Services.Adverts
{
	public interface IAdSettingsToggler
	{
		bool ShowTargetedAds { get; set; }
	}
}
