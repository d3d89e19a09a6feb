/*
 * Shows player 2's bat as a proxy. The constructor places a ProxyBat at the starting position,
 * attaches two rotators plus a positioner and a homer, subscribes to updates and enables the bat.
 * Each update moves both rotators, Start enables the bat again and renders the UV modifier, and
 * OnDispose disposes that modifier.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Multiplayer.Events.Common;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human;
using static Dalvitro.Unity.TTT.Models.SetData.Cpu;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets.BatModifiers;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain
{
	public class ZoneFightP2Controller : YObject
	{
		private readonly ProxyBat bat;
		private readonly HumanBatRotator batRotator;
		private readonly HumanInnerBatRotator innerBatRotator;
		private readonly IBatModifier uvBatModifier;

		public ZoneFightP2Controller(IDisposer disposer, ZoneFightPlayer player2) : base(disposer)
		{
			bat = new ProxyBat(this, player2.BatId, player2.SkinId)
			.DisposeWith(this);
			bat.Position = Bat.StartingPosition;

			batRotator = new HumanBatRotator(bat);
			innerBatRotator = new HumanInnerBatRotator(bat);
			// The positioner and the homer are not kept in fields; they only receive this
			// controller when built.
			new ProxyBatPositioner(this, bat);
			new ProxyBatHomer(this);

			SubscribeToUpdate();
			bat.Enable();
			uvBatModifier = new UVBatModifier(this);
		}

		protected override void OnDispose()
		{
			uvBatModifier.Dispose();
		}

		protected override void OnUpdate()
		{
			batRotator.Move();
			innerBatRotator.Move();
		}

		public void Start()
		{
			bat.Enable();
			uvBatModifier.Render();
		}
	}
}
