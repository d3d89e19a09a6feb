/*
 * Creates trophy and shadow instances and gives camera and watch-me positions; all but the shadow
 * take a float.
 */
using System;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
	public interface ITournamentWonAnimationStrategy : IDisposable
	{
		IInstance CreateTrophy( float s );
		
		Vector3 GetCameraPosition( float s );
		
		IInstance CreateShadow();
		
		Vector3 GetWatchMePosition( float s );
	}
}
