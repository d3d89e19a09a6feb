/*
 * Drives a player model and a multiplayer menu. NB creates a player card and the menu from fresh
 * VW data, and JB moves and scales the model in, waits half a second, then adds a backdrop and
 * passes done to menu.UI. KB fades the backdrop and passes a to menu.BJ, while LB and MB put the
 * model at its end pose and hand menu.EJ or menu.FJ to MC. NB must run before the methods that use
 * menu, and KB needs a backdrop set by JB, LB or MB.
 */
using System;
using System.Collections;
using UnityEngine;
using Lanrimex.Unity.Core;
using Lanrimex.Unity.Core.Frontend;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class QCB : IDisposable
	{
		private readonly GLD config;
		private readonly NLD model;
		private readonly Action menuAction;
		
		private EMD.DMD backdrop;
		private LY menu;
		private KZ playerCard;

		public QCB(NLD playerModel, GLD menuConfig, Action onMenuAction)
		{
			model = playerModel;
			config = menuConfig;
			menuAction = onMenuAction;
		}
		
		public static void GB()
		{
			SLD.GB();
		}
		
		private static Vector3 GetModelPosition()
		{
			Vector3 position = GN.KB(new Vector3(-1.98F, 5.2F, -0.8F), new Vector3(-2.1F, 5.3F, -0.9F), new Vector3(-2.97F, 4.84F, -1.25F));
			return position;
		}
		
		private static Vector3 GetModelScale()
		{
			float scale = GN.KB(0.788F, 0.788F, 0.7F);
			return new Vector3(scale, scale, scale);
		}
		
		public IEnumerator JB(Action done)
		{
			AnimateModelIn();
			// JB is an iterator, so the wait and the steps after it happen only when it runs as a
			// coroutine.
			yield return new WaitForSeconds(0.5F);
			LLD.HLD.FB.OW();
			backdrop = EMD.BB(0.0F, 0.23F, 0.8F, 0.0F, null, null);
			menu.UI(done);
		}

		public void KB(Action a)
		{
			model.ZO();
			backdrop.CB(0.0F, 0.4F);
			menu.BJ(a);
		}

		public void LB(Action a)
		{
			RunTransition(menu.EJ, a);
		}
		
		public void MB(Action a)
		{
			RunTransition(menu.FJ, a);
		}
		
		public void Dispose()
		{
			UJ.AB(backdrop);
			UJ.AB(playerCard);
			UJ.AB(menu);
		}

		public void NB()
		{
			var widgets = OD.DB<OZ>();
			var playerData = new VW();
			var cardData = BZB.IB(playerData);
			playerCard = widgets.TempWidgets.CreatePlayerCard(cardData, "PlayerCard", null, null, 0.0F, AZB.BB);
			playerCard.FM = -WNF.NB;
			menu = widgets.Multiplayer.CreateMenu(playerData, playerCard, config, menuAction);
			menu.VI(null);
		}
		
		public void OB(Action a)
		{
			model.DW();
			a();
		}
		
		private void AnimateModelIn()
		{
			Vector3 position = GetModelPosition();
			Vector3 scale = GetModelScale();
			QD tween = ZJ.JB(model, null, iTween.EaseType.easeInOutQuad, new bool?(false), null, position, new float?(1.0F), null, null, null, null, iTween.LoopType.none, null, null);
			ZJ.UB(tween, null, scale, new float?(0.8F), iTween.EaseType.linear, null);
		}

		private void RunTransition(Action<Action> transition, Action done)
		{
			// Sets the model straight to the end pose that AnimateModelIn tweens toward, without
			// animating.
			backdrop = EMD.BB(0.0F, 0.0F, 0.8F, 0.0F, null, null);
			model.VL = GetModelPosition();
			model.YL = GetModelScale();
			LLD.HLD.EB.VL = LRC.AB;
			LLD.HLD.HB.VL = LRC.BB;
			MC.EB(transition).GB(done).FB(null);
		}
	}
}
