/*
 * Builds temporary widgets. CreatePlayerCard defaults to the name "PlayerCard", a null position
 * and parent, zOrder 0, and side Player1. Record buttons, replay listeners and voice chat take a
 * parent or lifetime.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ITempWidgetStore
	{
		IPlayerCardPresenter CreatePlayerCard(PlayerCardData data, string name = "PlayerCard", CardPosition? position = null, IDisposer parent = null, float zOrder = 0, PlayerSide side = PlayerSide.Player1);
		IRecordButtonService CreateRecordButton(IDisposer parent, float xFromEdge, float y, ILifetime disposer);
		IReplayListener CreateReplayListener(ILifetime disposer);

		IVoiceChatPresenter CreateVoiceChat(IDisposer parent, IVoiceChatService service);
	}
}
