/*
 * Event config with integer bronze, silver and gold thresholds and a ticker text.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents
{
	public interface IEventConfig
	{
		int BronzeThreshold { get; }
		int GoldThreshold { get; }
		int SilverThreshold { get; }
		string TickerText { get; }
	}
}
