/*
 * Drives the bat-selection screen. The constructor wires a menu, a stage and a carousel fed with
 * per-item locked flags. LE registers with LHB and queues the stage and carousel show steps before
 * enabling the back button, and Close unhooks the handlers and queues the hide steps ending in
 * OnHidden. Focus events update the menu from the focused item, OnConfirm adopts the focused index
 * only when it is in range and unlocked before reporting it to LHB, and onClosed always receives
 * selectedIndex.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	[NJF(OJF.AB, "/logs/batCarousel.log", false, "")]
	public sealed class LOC : IDisposable, ECB {
		private readonly GNC carousel;
		private readonly bool hasLockedItems;
		private readonly MOC[] items;
		private readonly KV backButton;
		private readonly BBC stage;
		private readonly Action<int> onClosed;
		private readonly NOC menu;
		private int focusedIndex;
		private int selectedIndex;

		public LOC(Action<int> onClosed, MOC[] items) {
			this.onClosed = onClosed;
			this.items = items;
			this.backButton = OD.DB<KV>();
			this.hasLockedItems = items.Any(item => item.MB);
			// The flags keep item order, so carousel index i refers to items[i].
			bool[] lockedFlags = items.Select(item => item.MB).ToArray<bool>();
			this.menu = new NOC(new Action(this.OnConfirm), new Action(this.OnBack));
			this.stage = new BBC();
			this.carousel = new GNC(this.menu.RB, lockedFlags);
			this.carousel.LB += new Action<int>(this.OnFocused);
			this.carousel.MB += new Action(this.OnCarouselMoved);
		}

		public void LE(Action a = null) {
			LHB.EB(this);
			ES.MB.GD().WB(0f);
			MC.EB(new Action<Action>(this.stage.KB)).GB(new Action<Action>(this.ShowCarousel)).GB(new Action(() => {
				this.backButton.DB(new Action(this.OnBackPressed));
				BD.YC.IB();
				if (a != null) {
					a();
				}
			})).FB(null);
		}

		private void Close() {
			// Unsubscribing before the hide steps keeps focus and move events from reaching this
			// controller while it closes.
			this.carousel.LB -= new Action<int>(this.OnFocused);
			this.carousel.MB -= new Action(this.OnCarouselMoved);
			this.backButton.CB(new Action(this.OnBackPressed));
			this.menu.YB();
			MC.EB(new Action<Action>(this.carousel.QB)).GB(new Action<Action>(this.stage.LB)).GB(new Action(this.OnHidden)).FB(null);
		}

		public void VI(int a) {
			this.carousel.PB(a);
			this.selectedIndex = a;
		}

		public void ME(Action a = null) {
			this.stage.MB();
			this.carousel.RB(this.stage.JB);
			this.menu.AC();
			if (this.hasLockedItems) {
				this.menu.ZB();
			}
			if (a != null) {
				a();
			}
		}

		public void Dispose() {
			this.backButton.BB(new Action(this.OnBackPressed));
			UJ.AB(this.stage);
			UJ.AB(this.carousel);
			UJ.AB(this.menu);
		}

		private void OnFocused(int index) {
			this.focusedIndex = index;
			MOC item = this.items[index];
			TL.MB(this).AB("Focused: {0}    {1}    {2}", new object[]
			{
				index,
				item.MB ? "L" : " ",
				item.NB
			});
			OOC info = new OOC(item);
			this.menu.TB(info);
			if (item.MB) {
				this.menu.WB();
			} else {
				if (this.hasLockedItems) {
					this.menu.BC();
				}
			}
			if (!item.MB) {
				this.menu.XB();
			}
			this.menu.VB();
		}

		private void OnBack() {
			BD.YC.HB();
			this.Close();
		}

		private void OnBackPressed() {
			BD.YC.HB();
			this.Close();
		}

		private void OnConfirm() {
			BD.YC.HB();
			this.menu.SB();
			// A locked or out-of-range focus leaves selectedIndex at the value set by VI, or at 0
			// if VI was never called.
			if (GK.BB(this.focusedIndex, 0, this.items.Length - 1) && !this.items[this.focusedIndex].MB) {
				this.selectedIndex = this.focusedIndex;
			}
			LHB.IHB.VGB.AB(this.selectedIndex);
			this.Close();
		}

		private void OnCarouselMoved() {
			this.menu.CC();
			// focusedIndex is 0 until the first focus event, so before then this checks item 0.
			if (this.items[this.focusedIndex].MB) {
				this.menu.BC();
			}
		}

		private void ShowCarousel(Action onComplete) {
			this.carousel.NB(onComplete);
			this.menu.UB();
		}

		private void OnHidden() {
			SLD.JB();
			this.onClosed(this.selectedIndex);
		}
	}
}
