/*
 * Shows a bounce mark where the ball first lands after crossing the net, and fades it out when a
 * player hits the ball or the next serve begins. Three flags gate the mark. crossedNet is set by
 * BallCrossedTheNet and cleared on each hit. visible keeps only the first landing of each shot.
 * pointComplete freezes the mark from PointComplete until Serving.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using static Dalvitro.Unity.TTT.Scenes.Match.Widgets.Ball;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
	public class BallTableContactMarker : IDisposable
	{
		protected readonly IInstance instance;
		
		private readonly IMaterialis material;
		private bool crossedNet;
		private bool pointComplete;
		protected bool visible;

		public BallTableContactMarker(Colour ballColour)
		{
			material = new Materialis(Assets.Shaders.AlphaSelfIllumColourCombine, Assets.Textures.Balls.BounceMark)
			                .Retain();

			SetBallColour(ballColour);

			instance = Graphic.Create(
				material.Material, new SSize(64, 64), Layers.Default, "BallTableContactMarker", parent: Environment.Table);
			instance.LocalScale = new Vector3(0.3f, 0.3f, 0);
			instance.SetLocalRotationX(270);
		}
        
		public void BallCrossedTheNet()
		{
			crossedNet = true;
		}

		public void BallHitByPlayer()
		{
			if (pointComplete)
				return;

			crossedNet = false;
			visible = false;
			instance.FadeTo(0f, 0.15f, time:0.3f);
		}

		public void BallHitFarSide(Vector3 position)
		{
			BallHitTable(position);
		}

		public void BallHitNearSide(Vector3 position, CollidableObjects collidedWith)
		{
			// Only contacts tagged NearSide place a mark; any other near-side collision is
			// ignored.
			if (collidedWith == CollidableObjects.NearSide)
			{
				BallHitTable(position);
				return;
			}
            
		}

		public void Dispose()
		{
			material.ReleaseIfNotNull();
			instance.DisposeIfNotNull();
		}

		public void PointComplete()
		{
			pointComplete = true;
		}

		public void Serving()
		{
			pointComplete = false;
			
			if(!visible)
				return;

			visible = false;
			instance.FadeTo(0f, time:0.5f);
		}

		private void BallHitTable(Vector3 position)
		{
			// Bounces before the net crossing, or after the mark is already shown for this shot,
			// are ignored.
			if (visible || !crossedNet || pointComplete)
				return;

			visible = true;
            
			instance.StopAllTweens(true);
			// The mark is clamped to ±2.405 in X and ±4.403 in Z at a fixed height of 2.501, so a
			// contact at x = 3.0 is drawn at x = 2.405.
			instance.GameObject.transform.position =
				new Vector3(position.x.Collar(-2.405f, 2.405f), 2.501f,
							position.z.Collar(-4.403f, 4.403f));
			instance.SetAlpha(1);
		}
		
		private void SetBallColour( Colour ballColour)
		{
			if (ballColour == Colour.Orange)
				material.Material.SetColor("_Color", "efb333".FromHex());
			else if (ballColour == Colour.Yellow)
				material.Material.SetColor("_Color", "e4ca31".FromHex());
			else
				material.Material.SetColor("_Color", ColorExtensions.FromRGBA(255f, 255f, 255f, 255f));
		}
	}
}
