/*
 * Declares the factory for smaller widgets and legacy dialogs, plus the MatchStatusType values
 * that CreateMatchStatus takes. Most dialog creators take only the callback for the confirming
 * choice.
 */
using Dalvitro.Unity.TTT.Interfaces.GameServices;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Scenes.Match.ViewModels;
using Dalvitro.Unity.TTT.UI.Temp;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

using System;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public enum MatchStatusType
	{
		Serve,
		Receive,
		TieBreak,
		SuddenDeath,
		Let,
		Go
	}

	public interface ITempWidgetFactory
	{
		ILegacyDialog CreateArcadeQuitLegacyDialog(Action onYes);

		ISheet CreateAudioSheet(IInstance parent, IMaterialis materialis, Point position, PauseViewModel.AudioType model);

		IBackButton CreateBackButton(IInstance parent = null);

		/// <summary>
		/// Besides the little house dialog, this is the only legacy dialog creator with an extra
		/// argument: closeOnYes.
		/// </summary>
		ILegacyDialog CreateCareerEventRestartLegacyDialog(bool closeOnYes, Action onYes);

		ILegacyDialog CreateCareerQuitLegacyDialog(Action onYes);

		ILegacyDialog CreateCareerThrowDownRestartLegacyDialog(Action onYes);

		ILegacyDialog CreateCareerTournamentRestartLegacyDialog(Action onYes);

		ISheet CreateControlsSheet(IInstance parent, IMaterialis materialis, Point position, PauseViewModel.ControlsType model, bool showInfo);

		/// <summary>
		/// Both screen callbacks are Action&lt;Action&gt;, so each one receives an Action instead
		/// of being a plain notification.
		/// </summary>
		ISheet CreateEventSheet(IInstance parent, Point position, MatchDetails matchDetails, Action<Action> requestClearScreen, Action<Action> requestRestoreScreen);

		ILegacyDialog CreateLittleHouseLegacyDialog(Action onContinue, bool autoDispose = true);

		/// <summary>
		/// Every argument except data is optional: name defaults to "PlayerCard", zOrder to 0 and
		/// side to CardSide.None.
		/// </summary>
		IPlayerCard CreatePlayerCard(PlayerCardData data, string name = "PlayerCard", Point? position = null, IInstance parent = null, float zOrder = 0f, CardSide side = CardSide.None);

		ILegacyDialog CreateQuickGameQuitLegacyDialog(Action onYes);

		ILegacyDialog CreateQuickGameRestartLegacyDialog(Action onYes);

		IMatchStatus CreateMatchStatus(MatchStatusType type, bool showSubtitle = true);

		IQuickTips CreateQuickTips();

		/// <summary>
		/// The record button and the replay listener both take an IDisposer from the caller.
		/// </summary>
		IRecordButton CreateRecordButton(IInstance parent, float xFromEdge, float y, IDisposer disposer);

		IReplayListener CreateReplayListener(IDisposer disposer);

		IVoiceChat CreateVoiceChat(IInstance parent, IVoiceChatService service);
	}
}
