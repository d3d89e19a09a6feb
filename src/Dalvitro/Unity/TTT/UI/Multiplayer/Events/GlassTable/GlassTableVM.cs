/*
 * Supplies the glass-table event's fixed camera position and a field of view that depends on the
 * screen's aspect ratio, all set once in the constructor.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.UI.Multiplayer.Events.Common;
using Dalvitro.Unity.Widgets;
using UnityEngine;


namespace Dalvitro.Unity.TTT.UI.Multiplayer.Events.GlassTable {
	public class GlassTableVM : EventVM {
		public GlassTableVM() {
			CameraAtTablePosition               = new Vector3(0, 6.74f, -12.18f);
			WatchMeAtTablePosition              = Environment.WatchMeAtTablePosition;
			// Only the 16:9 case widens the view to 45; every other listed ratio stays at 40 or
			// 40.5.
			FieldOfView                         = Resolution.SwitchAR<float>(40, _4to3:40, _16to9:45, _16to10:40.5f, _43to3:40.5f);
		}
	}

}
