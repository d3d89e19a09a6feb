/*
 * Holds no fields; only its type distinguishes it.
 */
using Dalvitro.Unity.States;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events
{
	public class BallIsHeadingOutOfBounds: IPlayerEvent
	{
	}
}
