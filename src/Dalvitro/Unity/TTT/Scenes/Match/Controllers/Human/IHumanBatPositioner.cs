/*
 * Positions the human bat from hit points between Start and Stop, with settable constraints and
 * offset, and show and hide calls.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
	public interface IHumanBatPositioner
	{
		IHumanBatConstraints Constraints { set; }
		
		float Offset { set; }
		void HideBat();
		
		void Move( Vector3 hitPoint );
		
		void ShowBat();

		void Start( Vector3 hitPoint );
		
		void Stop();
	}
}
