/*
 * Factory for single-player and profile screen presenters. The Multiplayer property reaches the
 * multiplayer factory, and TempWidgets reaches the widget store. Each Create method returns one
 * presenter and receives closing or choice callbacks. Several take the player and an existing
 * player card so the screen can reuse it.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IPresenterFactory
	{
		IMultiplayerPresenterFactory Multiplayer { get; }
		ITempWidgetStore TempWidgets { get; }

		IAwardPlayerCardPresenter CreateAwardPlayerCard(IPlayer player, Action onClose);
		IBatSkinSelectorPresenter CreateBatSkinSelector(IPlayer player, ushort currentPlayerSkinId, Action onClosed);
		ILessonsPresenter CreateLessons(Action onClosed, Action<TutorialType> onTutorialSelected);
		/// <summary>
		/// displayRestart sits beside requestRestart; the three request callbacks are quit, restart
		/// and resume.
		/// </summary>
		IPausePresenter CreatePause(EventDescription eventDescription, bool displayRestart, IPlayer player, Action requestQuit, Action requestRestart, Action requestResume);
		IPointOfSalePresenter CreatePointOfSale();
		IPrestigeExplainedPresenter CreatePrestigeExplained(uint prestigePoints, Action onClosed);
		/// <summary>
		/// playerCard defaults to null and animateInCard defaults to true.
		/// </summary>
		IProfilePresenter CreateProfile(IPlayer player, Action onClose, IPlayerCardPresenter playerCard = null, bool animateInCard = true);
		IReputationExplainedPresenter CreateReputationExplained(uint reputation, Action onClosed);
		ISlowDownPresenter CreateSlowDown(IPlayer player, IPlayerCardPresenter playerCard, Tier targetLevel, Action onClosed);
		IUnlockNewPlayerCardPresenter CreateUnlockNewPlayerCard(IPlayer player, IPlayerCardPresenter playerCard, Action onContinue);
	}
}
