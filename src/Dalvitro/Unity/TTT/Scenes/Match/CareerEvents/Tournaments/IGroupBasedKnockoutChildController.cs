/*
 * Extends the group child controller with saving knockout state and callback-based steps that
 * prepare quarters from a list of groups, then display them.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
	public interface IGroupBasedKnockoutChildController : IGroupChildController
	{
		KnockoutVerticalControllerGameState SaveGameState();
		void PrepareForQuarters( IList<Group> groups, Action oc );
		void DisplayQuarters( Action onComplete );
	}
}
