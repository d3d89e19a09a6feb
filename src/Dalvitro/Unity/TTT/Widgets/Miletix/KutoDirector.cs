/*
 * Pairs a Kuto with the stage that films it, and turns UI commands into Kuto animations. Every
 * command first starts the stage's filming, except Stop, which stops it. The three factories put
 * the stage and the Kuto on one layer and name the Kuto by its position. The side factories also
 * bind Fight and Quit to the Kuto's directional actions. The centre director leaves both actions
 * null, so its Fight and Quit start filming and then call the actions through InvokeIfNotNull.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;

namespace Dalvitro.Unity.TTT.Widgets.Miletix
{
	public class KutoDirector :  Interfaces.Ui.IKuto
	{
		public const string KutoCenter = @"Kuto Center";
		public const string KutoLeft = @"Kuto Left";
		public const string KutoRight = @"Kuto Right";

		readonly Action fight;
		readonly Kuto   kuto;
		readonly Action quit;
		readonly IKutoStage stage;

		public static KutoDirector Create (Kuto kuto, IKutoStage stage, Layer layer = null)
		{
			// Centre and right default to Custom2 and left to Custom1, so the two side Kutos sit
			// on separate layers. The stage's SetLayer limits its camera's culling mask to that
			// layer, so each camera sees only its own Kuto.
			stage.SetLayer      (layer ?? UnityLayers.Custom2);
			kuto .SetLayer      (layer ?? UnityLayers.Custom2, true);

			kuto.Name = KutoCenter;

			return new KutoDirector (kuto, stage);
		}

		public static KutoDirector CreateForLeft (Kuto kuto, IKutoStage stage, Layer layer = null)
		{
			stage.SetLayer      (layer ?? UnityLayers.Custom1);
			kuto .SetLayer      (layer ?? UnityLayers.Custom1, true);

			kuto.Name = KutoLeft;

			// The left Kuto fights toward the right and quits to the left, and CreateForRight
			// mirrors this.
			return new KutoDirector (kuto, stage, kuto.FightRight, kuto.QuitLeft);
		}

		public static KutoDirector CreateForRight (Kuto kuto, IKutoStage stage, Layer layer = null)
		{
			stage.SetLayer      (layer ?? UnityLayers.Custom2);
			kuto .SetLayer      (layer ?? UnityLayers.Custom2, true);

			kuto.Name = KutoRight;

			return new KutoDirector (kuto, stage, kuto.FightLeft, kuto.QuitRight);
		}

		KutoDirector (Kuto kuto, IKutoStage stage, Action fight, Action quit)
		{
			this.kuto    = kuto;
			this.stage   = stage;

			this.fight = fight;
			this.quit  = quit;
		}

		/// <summary>
		/// This constructor is used only by Create, and it leaves fight and quit null.
		/// </summary>
		KutoDirector (Kuto kuto, IKutoStage stage)
		{
			this.kuto    = kuto;
			this.stage   = stage;
		}

		public void CaptureStillFrame ()
		{
			stage.CaptureStillFrame();
		}

		public void Fight ()
		{
			this.stage.StartFilming();
			fight.InvokeIfNotNull();
		}

		public void Hide ()
		{
			this.stage.StartFilming();
			kuto.Disable (0);
		}

		public void Idle ()
		{
			this.stage.StartFilming();
			kuto.Idle();
		}

		public void IdleWithOffset ()
		{
			this.stage.StartFilming();
			kuto.IdleWithOffset();
		}

		public void Lose ()
		{
			this.stage.StartFilming();
			kuto.Lose();
		}

		public void Quit ()
		{
			this.stage.StartFilming();
			quit.InvokeIfNotNull();
		}

		/// <summary>
		/// Stop is the only command that halts the camera instead of starting it.
		/// </summary>
		public void Stop ()
		{
			this.stage.StopFilming();
			kuto.Stop ();
		}

		public void Win ()
		{
			this.stage.StartFilming();
			kuto.Win();
		}
	}
}
