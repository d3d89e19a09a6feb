/*
 * Player event carrying no data. Constructing one writes a log line, so every creation shows in
 * the log.
 */
using Dalvitro.Unity.States;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events
{
	public class UmpireSaysServeWhenReady : IPlayerEvent
	{
		public UmpireSaysServeWhenReady()
		{
			M.Log( "UmpireSaysServeWhenReady ***************" );
		}
	}
}
