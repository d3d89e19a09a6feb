/*
 * Declares the player card widget: prestige and reputation points, warning cards, bat skin and
 * flag codes, name updates and input toggling, plus a subscribe and unsubscribe pair for each of
 * three events.
 */
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;

using System;

using UnityEngine;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface IPlayerCard : ICard, IOverlay, IInstance, IDisposable, IHaveGameObject
	{
		IKuto Kuto { get; }

		uint PrestigePoints { get; set; }

		uint ReputationPoints { get; set; }

		void AddRedWarningCard();

		void AddYellowWarningCard();

		void ChangeBatSkin(ushort code);

		void ChangeFlag(ushort code);

		void DisableCustomInputs();

		void Disconnect();

		void EnableCustomInputs();

		void RemoveWarningCards();

		/// <summary>
		/// Subscribing takes an IDisposer token alongside the handler, but the matching unsubscribe
		/// takes the handler alone.
		/// </summary>
		void SubscibeToNameChangedEvent(Action handler, IDisposer token);

		void SubscibeToPrestigeRequestedEvent(Action handler, IDisposer token);

		void SubscibeToReputationRequestedEvent(Action handler, IDisposer token);

		void SwitchToEditorMode();

		void UpdatePlayerName(string name, Color? color = null);

		void UnsubscibeFromNameChangedEvent(Action handler);

		void UnsubscibeFromPrestigeRequestedEvent(Action handler);

		void UnsubscibeFromReputationRequestedEvent(Action handler);

		void Reset();
	}
}
