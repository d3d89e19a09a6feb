/*
 * Produces human shot data from ball position, bat attributes and return-shot input data.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots
{
	public interface IHumanShot
	{
		HumanShotData GetData( Vector3 ballPos, IBatAttributeProvider batAttributes, HumanReturnShotInputData id );
	}
}
