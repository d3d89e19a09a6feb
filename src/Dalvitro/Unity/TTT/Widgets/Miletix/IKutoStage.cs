/*
 * Declares animation states and a disposable stage contract that exposes a KutoMaterialis and
 * offers still-frame capture, bat rubber and skin changes, layer setting, and starting and
 * stopping filming.
 */
using System;
using UnityEngine;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Widgets.Miletix {
	public enum AnimationStates {
		KutoStatic,
		KutoClub,
		KutoNational,
		KutoInternational,
		KutoWorld,
		KutoGold,
		KutoWin,
		KutoLose,
		KutoFightLeft,
		KutoFightRight,
		KutoQuitLeft,
		KutoQuitRight
	}
	public interface IKutoStage : IDisposable {
		IMaterialis KutoMaterialis { get; }
		void CaptureStillFrame();
        void ChangeBatRubber( int id );
		void ChangeBatSkin( UInt16 code );
		void SetLayer( Layer layer );
		void StartFilming();
		void StopFilming();
	}
}
