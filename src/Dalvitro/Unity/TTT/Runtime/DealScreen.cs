/*
 * Drives a set of menu screens and their view data. MMC turns picker angles into slot indices and
 * rotates a wheel between them. VMC and WMC wrap panels with a back button and a currency bar. VNC
 * keeps a reputation indicator in step with change events, and KNC, UNC and ZNC hold display
 * values. VMC and WMC share one pattern: their panel callbacks call BD.YC.HB() before forwarding,
 * and their currency bars read and write POB.QB.SB. WMC's factories must set a static model slot
 * before the private constructor reads it, and VNC needs KB before updates flow and LB or Dispose
 * to unsubscribe.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity;
using Lanrimex.Unity;
using CatlikeCoding;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>
	/// MMC wires a PNC wheel to an ATC picker that is only created in RB, so no picker events
	/// arrive before RB has run.
	/// </summary>
	public sealed class MMC:IDisposable {
		private readonly PNC wheel;
		/// <summary>
		/// Selection and cancel handlers start as static no-op delegates, so the events can be
		/// raised without null checks even with no subscribers.
		/// </summary>
		private Action<int> selected;
		private bool detailsRequested;
		private Action canceled;
		private bool opened;
		private ATC picker;
		/// <summary>
		/// Last index applied through the picker; QB hands it to the wheel when closing.
		/// </summary>
		private int selectedIndex;

		public MMC(QD settings, bool[] slots) {
			selected = IgnoreSelection;
			canceled = IgnoreCancel;
			wheel=new PNC(settings, slots);
		}

		/// <summary>
		/// Wraps the angle into 0..360 and divides by 40, so each 40-degree sector maps to one
		/// index: -30 becomes 330 and index 8, 400 becomes 40 and index 1, and both 0 and 360 give
		/// 0.
		/// </summary>
		private static int AngleToIndex(int angle) {
			while (angle < 0) angle += 360;
			while (angle > 360) angle -= 360;
			if (angle == 0 || angle == 360) return 0;
			return angle/40;
		}

		/// <summary>
		/// Inverse of AngleToIndex for the start of a sector: index 3 gives 120 degrees.
		/// </summary>
		private static float IndexToAngle(int index) { return index*40; }

		public event Action<int> LB { add { selected += value; } remove { selected -= value; } }
		public event Action MB { add { canceled += value; } remove { canceled -= value; } }

		/// <summary>
		/// Opens the wheel first if it is not already open, then passes onDone to the wheel.
		/// </summary>
		public void NB(Action onDone) {
			if (!opened) OB();
			wheel.PB(onDone);
		}
		public void OB() {
			opened = true;
			wheel.RB();
		}

		public void Dispose() {
			UJ.AB(wheel);
			UJ.AB(picker);
		}

		/// <summary>
		/// Rotates from the slot half the ring away to index: with IMC.LB = 9, count/2 is 4, so
		/// index 7 gives 11, wrapped to 2, and the wheel turns from 80 to 280 degrees.
		/// </summary>
		public void PB(int index) {
			int count = IMC.LB;
			int opposite = index + count/2;
			if (opposite > count) opposite -= count;
			// The completion callback skips the selected event when detailsRequested is set at the
			// moment it runs.
			wheel.TB(IndexToAngle(opposite), IndexToAngle(index), () => {
				if (detailsRequested) return;
				selected(index);
			});
			// Reset after TB returns, so a flag left by an earlier details request does not carry
			// into the next PB call.
			detailsRequested = false;
		}

		/// <summary>
		/// Marks the wheel closed, so the next NB reopens it, and closes it on the last applied
		/// index.
		/// </summary>
		public void QB(Action onDone) {
			opened = false;
			wheel.QB(selectedIndex, onDone);
		}

		/// <summary>
		/// Readies the wheel with SB before building the picker around wheel.OB.
		/// </summary>
		public void RB(QD settings) {
			wheel.SB();
			CreatePicker(settings);
		}

		private void CreatePicker(QD settings) {
			picker = new ATC(wheel.OB, settings);
			picker.TB += OnDetailsRequested;
			picker.SB += OnPickerCanceled;
			picker.RB += OnPickerApplied;
		}

		private static void IgnoreSelection(int index) { }
		private static void IgnoreCancel() { }
		private void OnDetailsRequested() { detailsRequested = true; }
		private void OnPickerCanceled() { canceled(); }

		/// <summary>
		/// Stores the sector index for the applied angle so QB can close on it, then raises
		/// selected with it.
		/// </summary>
		private void OnPickerApplied(int angle) {
			selectedIndex = AngleToIndex(angle);
			selected(selectedIndex);
		}
	}

	/// <summary>
	/// VMC shows one of four tabs of a panel built from the NNC model; activeTab records which one
	/// is showing, or null once hidden.
	/// </summary>
	public sealed class VMC:UY, IDisposable {
		private readonly GV backButton;
		private readonly TIC currencyBar;
		private readonly Action<Action> hidePanel;
		private readonly Action onAction;
		private readonly Action<UY> onOpen;
		private readonly NNC model;
		private readonly Action onClose;
		private readonly IPC panel;
		private int? activeTab;

		public VMC(NNC a, Action b, Action d, Action<UY> e) {
			model = a;
			onClose = b;
			onAction = d;
			onOpen = e;
			// The panel's callbacks route through this class, so each calls BD.YC.HB() before
			// forwarding to the constructor's handlers.
			panel = new IPC(OnAction, OnOpen, OnClose, RefreshCurrency);
			Action<Action> show = panel.LC;
			Action<Action> hide = panel.MC;
			Action<int> store = StoreCurrency;
			// The currency bar is shown and hidden through the panel's LC and MC and saves amounts
			// with StoreCurrency, which writes the shared POB.QB.SB value that RefreshCurrency
			// reads back.
			currencyBar = new TIC(show, hide, store);
			hidePanel = panel.JC;
			backButton = OD.DB<GV>();
		}

		/// <summary>
		/// LN, RM, SM and TM differ only in tab number and content step: each registers the back
		/// button with DB, then chains panel.IC, the tab's display step and a through MC.
		/// </summary>
		public void LN(Action a) {
			backButton.DB(OnClose);
			activeTab = 1;
			MC.EB(panel.IC).GB(ShowFirstTab).GB(a).FB(null);
		}
		public void RM(Action a) {
			backButton.DB(OnClose);
			activeTab = 2;
			MC.EB(panel.IC).GB(ShowSecondTab).GB(a).FB(null);
		}

		public void SM(Action a) {
			backButton.DB(OnClose);
			activeTab = 3;
			MC.EB(panel.IC).GB(ShowThirdTab).GB(a).FB(null);
		}

		public void TM(Action a) {
			backButton.DB(OnClose);
			activeTab = 4;
			MC.EB(panel.IC).GB(panel.PC).GB(a).FB(null);
		}

		/// <summary>
		/// MN and ZI are identical: release the back button with CB, clear the tab and hide through
		/// panel.KC; UM does the same but hides through panel.JC.
		/// </summary>
		public void MN(Action a) {
			backButton.CB(OnClose);
			activeTab = null;
			panel.KC(a);
		}

		/// <summary>
		/// Removes the back-button handler with BB before disposing the currency bar and the panel.
		/// </summary>
		public void Dispose() {
			backButton.BB(OnClose);
			UJ.AB(currencyBar);
			UJ.AB(panel);
		}

		public void ZI(Action a) {
			backButton.CB(OnClose);
			activeTab = null;
			panel.KC(a);
		}
		public void UM(Action a) {
			backButton.CB(OnClose);
			activeTab = null;
			hidePanel(a);
		}

		/// <summary>
		/// NN, YM, ZM and AN each push the model into a different panel view, then hand a to
		/// NJ.AB(0.1f) rather than calling it directly.
		/// </summary>
		public void NN(Action a) {
			panel.BD(model);
			NJ.AB(0.1f).BB(a);
		}
		public void YM(Action a) {
			panel.VC(model);
			NJ.AB(0.1f).BB(a);
		}
		public void ZM(Action a) {
			panel.YC(model);
			NJ.AB(0.1f).BB(a);
		}
		public void AN(Action a) {
			panel.UC(model);
			NJ.AB(0.1f).BB(a);
		}
		/// <summary>
		/// 1 to 4 for the tab last opened, null after MN, ZI or UM.
		/// </summary>
		public int? BN() { return activeTab; }

		private void RefreshCurrency() { currencyBar.EB(POB.QB.SB, null); }

		private void OnAction() {
			BD.YC.HB();
			onAction();
		}

		private void OnOpen() {
			BD.YC.HB();
			YKD.GB();
			onOpen(this);
		}

		private void OnClose() {
			BD.YC.HB();
			onClose();
		}

		private static void StoreCurrency(int amount) {
			POB.QB.SB = amount;
		}

		private void ShowFirstTab(Action a) { panel.AD(model.TB, a); }
		private void ShowSecondTab(Action a) { panel.QC(model.TB, a); }
		private void ShowThirdTab(Action a) { panel.TC(model.TB, a); }
	}

	/// <summary>
	/// WMC wraps a TLC panel for one of four XMC kinds, each made by its own factory.
	/// </summary>
	public sealed class WMC:UY, IDisposable {
		private readonly GV backButton;
		private readonly TIC currencyBar;
		/// <summary>
		/// Static hand-off slot. Each factory must set it before calling the private constructor,
		/// which passes it to the panel. A later factory call replaces it, so each instance keeps its own.
		/// </summary>
		private static VLC pendingModel;
		private readonly VLC model;
		private readonly Action<UY> onOpen;
		private readonly Action onAction;
		private readonly Action onClose;
		private readonly XMC kind;
		private readonly TLC panel;
		private bool shown;

		private WMC(XMC a, Action b, Action<UY> d, Action e) {
			kind = a;
			onClose = b;
			onOpen = d;
			onAction = e;
			model = pendingModel;
			panel = new TLC(model, OnClose, OnOpen, OnAction, RefreshCurrency);
			Action<Action> show = panel.FC;
			Action<Action> hide = panel.IC;
			Action<int> store = StoreCurrency;
			currencyBar = new TIC(show, hide, store);
			backButton = OD.DB<GV>();
		}

		/// <summary>
		/// RN and TN forward b as the open handler with NoAction; SN and UN instead forward b as
		/// the action handler with NoScreen for open, and SN does not use e.
		/// </summary>
		public static WMC RN(Action a, Action<UY> b, MCB d, string e, int f) {
			pendingModel = VLC.NB(d, e, f);
			return new WMC(XMC.Send, a, b, NoAction);
		}

		public static WMC SN(Action a, Action b, MCB d, string e) {
			pendingModel = VLC.OB(d);
			return new WMC(XMC.View, a, NoScreen, b);
		}

		public static WMC TN(Action a, Action<UY> b, MCB d, string e, int f) {
			pendingModel = VLC.PB(d, e, f);
			return new WMC(XMC.Resend, a, b, NoAction);
		}

		public static WMC UN(Action a, Action b, MCB d, string e) {
			pendingModel = VLC.QB(d, e);
			return new WMC(XMC.Reply, a, NoScreen, b);
		}

		/// <summary>
		/// VN and WN do the same: mark shown, start the panel via CC, then register the back
		/// button.
		/// </summary>
		public void VN(Action a) {
			shown = true;
			panel.CC(a);
			backButton.DB(OnClose);
		}

		public void WN(Action a) {
			shown = true;
			panel.CC(a);
			backButton.DB(OnClose);
		}

		public void Dispose() {
			backButton.BB(OnClose);
			UJ.AB(currencyBar);
			UJ.AB(panel);
		}

		/// <summary>
		/// ZI clears shown and hides through XN and panel.EC; UM hides through panel.DC instead.
		/// </summary>
		public void ZI(Action a) {
			shown = false;
			XN(a);
		}

		public void UM(Action a) {
			backButton.CB(OnClose);
			shown = false;
			panel.DC(a);
		}

		public void XN(Action a) {
			backButton.CB(OnClose);
			shown = false;
			panel.EC(a);
		}

		/// <summary>
		/// Writes into the model this screen's panel was built with.
		/// </summary>
		public void YN(QYC a, Action b) {
			// Copies the UB of both parts of a, then has the panel refresh with GC before b is
			// handed on.
			model.XB = a.CB.UB;
			model.YB = a.DB.UB;
			panel.GC();
			NJ.AB(0.1f).BB(b);
		}

		public void ZN(Action a) {
			panel.HC();
			NJ.AB(0.1f).BB(a);
		}

		/// <summary>
		/// Reports the kind's numeric value only while shown, so callers get null after any hide
		/// method.
		/// </summary>
		public int? BN() {
			if (!shown) return null;
			return (int)kind;
		}

		private void RefreshCurrency() { currencyBar.EB(POB.QB.SB, null); }

		private void OnAction() {
			BD.YC.HB();
			onAction();
		}

		private void OnOpen() {
			BD.YC.HB();
			YKD.GB();
			onOpen(this);
		}

		private void OnClose() {
			BD.YC.HB();
			onClose();
		}

		private static void NoAction() { }
		private static void NoScreen(UY screen) { }

		private static void StoreCurrency(int amount) {
			POB.QB.SB = amount;
		}
	}

	public class KNC {
		/// <summary>
		/// INC always builds exactly two entries from entries[0] and entries[1]; a list with fewer
		/// than two items throws when indexed.
		/// </summary>
		public sealed class INC {
			public INC(int selected, IList<UKC> entries) {
				BB = new JNC[2];
				for (int i = 0; i < 2; i++) {
					BB[i] = new JNC(selected, entries[i]);
				}
			}

			public JNC[] BB { get; private set; }
		}

		public sealed class JNC {
			public JNC(int selected, UKC entry) {
				FB = entry.UB;
				int? index = entry.MB;
				// DB stays false when the entry has no index; otherwise it is true only when the
				// index equals selected, e.g. selected 2 with MB 2.
				if (index.HasValue) {
					DB = selected == entry.MB.Value;
				}
				EB = entry.TB;
			}

			public bool DB { get; private set; }
			public bool EB { get; private set; }
			public string FB { get; private set; }
		}
	}

	public sealed class UNC {
		public UNC(SNC source) {
			MB = source.LB;
			SB = source.NB;
			KB = BuildRating(source.KB);
			QB = BuildRating(source.PB);
			RB = BuildRating(source.QB);
			// A true source.MB gives PB 0 and LB 0.7; false gives 1 and 1.
			PB = source.MB ? 0 : 1;
			LB = source.MB ? 0.7f : 1f;
		}

		/// <summary>
		/// Fills four slots by comparing each step 1..4 with the rating: DB at or below it, EB for
		/// the one partial step, AB beyond. Rating 2.5 gives DB, DB, EB, AB; rating 3 gives three
		/// DB and one AB, since 4 &lt; 4 fails.
		/// </summary>
		private static YH[] BuildRating(float rating) {
			YH[] colors = new YH[4];
			for (int i = 0; i < 4; i++) {
				int step = i + 1;
				if (step <= rating) colors[i] = YQ.DB;
				else if (step < rating + 1f) colors[i] = YQ.EB;
				else colors[i] = YQ.AB;
			}
			return colors;
		}

		public YH[] KB { get; private set; }
		public float? LB { get; private set; }
		public string MB { get; private set; }
		public string NB { get; private set; }
		public string OB { get; private set; }
		public float PB { get; private set; }
		public YH[] QB { get; private set; }
		public YH[] RB { get; private set; }
		public string SB { get; private set; }
	}

	/// <summary>
	/// VNC feeds a VPC indicator from three providers, which default to values read from POB.QB and
	/// XYB when none is passed.
	/// </summary>
	public sealed class VNC:IDisposable {
		private readonly Func<int> getMaximum;
		private readonly Func<int> getMinimum;
		private readonly Func<int> getReputation;
		private readonly VPC indicator;
		private bool started;
		private bool disposed;
		private ZY explanation;

		public VNC(Func<int> a = null, Func<int> b = null, Func<int> d = null) {
			getMinimum = a ?? new Func<int>(DefaultMinimum);
			getMaximum = b ?? new Func<int>(DefaultMaximum);
			getReputation = d ?? new Func<int>(DefaultReputation);
			indicator = new VPC(ShowExplanation);
		}

		/// <summary>
		/// Repeat calls do nothing until LB; starting subscribes to reputation changes, pushes
		/// current values and hands the indicator CheckWarning.
		/// </summary>
		public void KB() {
			if (started) return;
			started = true;
			POB.QB.TB += OnReputationChanged;
			Refresh();
			indicator.HB(CheckWarning);
		}

		/// <summary>
		/// Guarded so a second Dispose does nothing; it unsubscribes even if LB already did.
		/// </summary>
		public void Dispose() {
			if (disposed) return;
			disposed = true;
			Unsubscribe();
			UJ.AB(indicator);
		}

		/// <summary>
		/// Acts only after KB; stops updates and calls indicator.GB, after which KB may start it
		/// again.
		/// </summary>
		public void LB() {
			if (!started) return;
			started = false;
			Unsubscribe();
			indicator.GB();
		}

		public void MB(Action a) {
			indicator.IB();
			a();
		}

		/// <summary>
		/// Calls indicator.JB only when NUB.AB's result lies in [0.7, 1): 0.85 warns, while 0.5 and
		/// 1.0 do not.
		/// </summary>
		private void CheckWarning() {
			int reputation = getReputation();
			int minimum = getMinimum();
			int maximum = getMaximum();
			float progress = NUB.AB(reputation, minimum, maximum);
			if (progress >= 0.7f && progress < 1f) {
				indicator.JB();
			}
		}

		/// <summary>
		/// Opens the explanation with the current reputation and CloseExplanation as its close
		/// handler, sets its RI to 30 and chains its UI step before BD.YC.IB through MC.
		/// </summary>
		private void ShowExplanation() {
			BD.YC.HB();
			indicator.KB();
			explanation = OD.DB<AZ>().CreateReputationExplained((uint)getReputation(), CloseExplanation);
			((UV)explanation).RI = 30f;
			MC.EB(((UV)explanation).UI).GB(BD.YC.IB).FB(null);
		}

		/// <summary>
		/// Disposes the explanation made by ShowExplanation and calls BD.YC.IB.
		/// </summary>
		private void CloseExplanation() {
			UJ.AB(explanation);
			BD.YC.IB();
		}

		private void OnReputationChanged(int reputation) {
			Refresh();
		}

		private void Unsubscribe() {
			POB.QB.TB -= OnReputationChanged;
		}

		/// <summary>
		/// Pushes the raw reputation to FB and NUB.AB's result for it to EB.
		/// </summary>
		private void Refresh() {
			int minimum = getMinimum();
			int maximum = getMaximum();
			int reputation = getReputation();
			indicator.FB = reputation;
			indicator.EB = NUB.AB(reputation, minimum, maximum);
		}

		private static int DefaultMinimum() {
			return POB.QB.YB.ID.LC;
		}

		private static int DefaultMaximum() {
			return XYB.HC;
		}

		private static int DefaultReputation() {
			return POB.QB.AC;
		}
	}

	/// <summary>
	/// Plain holder for four strings with no checks; each property reads and writes its own field.
	/// </summary>
	public sealed class ZNC {
		private string key;
		private string title;
		private string data;
		private string icon;

		public string EB {
			get { return key; }
			set { key = value; }
		}

		public string FB {
			get { return title; }
			set { title = value; }
		}

		public string GB {
			get { return data; }
			set { data = value; }
		}

		public string HB {
			get { return icon; }
			set { icon = value; }
		}
	}
}
