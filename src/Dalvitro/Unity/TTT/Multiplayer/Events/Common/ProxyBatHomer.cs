/*
 * Tweens a given bat to the human bat's starting position mirrored in z. Further Start calls are
 * ignored until Stop. Stop and disposal halt the bat's tweens and drop the reference to it.
 */
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Models.SetData;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.Common
{
	public class ProxyBatHomer : YObject
	{
		private readonly Vector3 position;
		private IBat bat;
		private bool running;

		public ProxyBatHomer(IDisposer disposer) : base(disposer)
		{
			// Negating z mirrors the target across z = 0, so a starting z of 3 becomes -3, while x
			// and y are kept.
			position = Human.Bat.StartingPosition.SetZ(z => -z);
		}


		public void Start(IBat bat)
		{
			if( running ) return;
			running = true;
			this.bat = bat;
			float distance = (bat.Position - position).magnitude;
			// The duration scales with distance, for a steady 6 units per second.
			bat.MoveTo(time: distance / 6f, position: position, easeType: iTween.EaseType.easeInOutQuad);
		}


		public void Stop()
		{
			running = false;
			bat.StopAllTweens();
			bat = null;
		}


		protected override void OnDispose()
		{
			if( bat == null ) return;
			bat.StopAllTweens();
			bat = null;
		}
	}
}
