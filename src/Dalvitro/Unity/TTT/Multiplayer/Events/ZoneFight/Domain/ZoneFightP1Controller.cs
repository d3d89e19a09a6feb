/*
 * Sets up player 1's local side of a zone fight. The constructor builds an orange ball on the
 * P1Ball layer, a human player with a half-table behaviour bound to that ball, and a UV bat
 * modifier. Start points the shared camera follow group at the ball, frees the camera to follow,
 * resumes the player and renders the modifier, and OnDispose disposes the modifier.
 */
using Dalvitro.Unity.TTT.Multiplayer.Events.EventIntro;
using Dalvitro.Unity.TTT.Scenes.Match;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Human;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using static Dalvitro.Unity.TTT.Models.SetData.Cpu;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Multiplayer.Events.Common;
using UnityEngine;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets.BatModifiers;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain
{
	public class ZoneFightP1Controller : YObject
	{
		private readonly Ball ball;
		private HumanPlayerController playerController;
		private readonly IBatModifier uvBatModifier;

		public ZoneFightP1Controller(IDisposer disposer, byte batId, ushort skinId) : base(disposer)
		{
			// The ball must exist before CreatePlayer runs, since the new player controller is
			// handed it through SetBall.
			ball = new Ball(
				Ball.Colour.Orange)
				.DisposeWith(this);
				ball.Layer = Layers.P1Ball;
				ball.MaxBounciness = 0.7f;

			ball.DisableTrailVelocityColouring();

			CreatePlayer(batId, skinId);
			uvBatModifier = new UVBatModifier(this);
		}

		public void Start()
		{
			// This assigns shared camera state, so whichever controller starts last decides which
			// ball the camera follows.
			Dalvitro.Unity.TTT.Instances.Common.CameraFollowGrp.Ball = ball;
			Dalvitro.Unity.TTT.Instances.Common.CameraFollowGrp.SwitchStyleTo(Data.CameraStyle.Default);
			MatchContext.CameraFreeToFollow = true;
			
			playerController.Resume();
			uvBatModifier.Render();
		}

		protected override void OnDispose()
		{
			uvBatModifier.Dispose();
		}

		private void CreatePlayer(byte batIndex, ushort skinId)
		{
			var player = new HumanPlayer(
				"Player1",
				0)
			{
				MatchData = new PlayerMatchData((Ends)~0, 1)
			};

			var playerBehaviour = new HalfTableHumanBehaviour();

			playerController = new HumanPlayerController(
				player,
				playerBehaviour,
				new NullBoostProvider(),
				batIndex,
				skinId,
				HumanShotAndSpinnerProvider.CreateForMainGame(),
				true)
			.DisposeWith(this);

			playerController.SetBall(ball);

			playerBehaviour.Load();
			playerBehaviour.Reset();
		}
	}
}
