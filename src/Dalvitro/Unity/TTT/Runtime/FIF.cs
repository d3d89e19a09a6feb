/*
 * Drives the guest's match screen as a state machine over status objects. The constructor builds
 * one instance of each status, passing this object as both of their arguments, and starts from a
 * JIF. Messages arriving through ZC.YC.WC and through SD.QC are routed to private handlers, and
 * most of these only call a method on whichever status is current, so the same message can do
 * different things depending on the active status. Public switch methods store any arguments on
 * the target status and then go through OC, which calls DC on the outgoing status and ZB on the
 * incoming one. Dispose hands the registrations to IJ.AB and calls DC on the current status.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>Представление минигры гостя. Предоставляет доступ к контроллерам статусов.
	/// Управляет переключением между статусами.</summary>
	[Lanrimex.Core.Diagnostics.Logger(Lanrimex.Core.Diagnostics.LogLevels.Debug, "/logs/matchView.log", false, "")]
	public sealed class FIF : EIF, IDisposable, YHF, ZHF {
		/// <summary>
		/// Every WC and QC registration made in the constructor is tied to this collection, and
		/// Dispose passes it to IJ.AB.
		/// </summary>
		private readonly TC subscriptions;

		public HIF ZB { get; private set; }

		public IIF CC { get; private set; }

		public FDG FD { get; private set; }

		public DGF RD { get; private set; }

		public XHB GD { get; private set; }

		public LIF DC { get; private set; }

		public KIF EC { get; private set; }

		public JHF FC { get; private set; }

		public XIB SD { get; private set; }

		public PIF GC { get; private set; }

		public KHF HC { get; private set; }

		public LHF AC { get; private set; }

		public NHF BC { get; private set; }

		public RHF IC { get; private set; }

		public SHF JC { get; private set; }

		public MHF KC { get; private set; }

		public UHF LC { get; private set; }

		public PHB HD { get; private set; }

		public VHF MC { get; private set; }

		public UPF ID { get; set; }

		public ZHB JD { get; private set; }

		public TIF NC { get; private set; }

		private BGF currentStatus;

		public FIF(QHB core, XHB shared, ZHB network) {
			HD = core;
			SD = ((PHB)core).OB;
			GD = shared;
			JD = network;
			// Each status object lives as long as the presenter and is reused on every switch, so
			// values stored on one stay there until a switch method overwrites them.
			ZB = new HIF(this, this);
			AC = new LHF(this, this);
			BC = new NHF(this, this);
			CC = new IIF(this, this);
			RD = new DGF(this, this);
			EC = new KIF(this, this);
			DC = new LIF(this, this);
			// Several properties hold a derived type rather than their declared one: FC gets an
			// OHF that also receives core, and IC, JC, LC and MC get MIF, NIF, OIF and WHF.
			FC = new OHF(this, this, core);
			GC = new PIF(this, this);
			HC = new KHF(this, this);
			IC = new MIF(this, this);
			JC = new NIF(this, this);
			KC = new MHF(this, this);
			LC = new OIF(this, this);
			MC = new WHF(this, this);
			NC = new TIF(this, this);

			// Жизненный цикл и стейт машина
			currentStatus = new JIF(this, this);

			// Подписка на события
			subscriptions = new TC();
			// The starting JIF is assigned above, before any handler is registered, and it is kept
			// in no property.
			Dalvitro.Unity.TTT.Runtime.ZC.YC.WC<NFE>(OnNFE, subscriptions);
			Dalvitro.Unity.TTT.Runtime.ZC.YC.WC<UFE>(OnUFE, subscriptions);
			Dalvitro.Unity.TTT.Runtime.ZC.YC.WC<VFE>(OnVFE, subscriptions);
			Dalvitro.Unity.TTT.Runtime.ZC.YC.WC<AGE>(OnAGE, subscriptions);
			SD.QC<QRE>(OnQRE, subscriptions);
			SD.QC<JLE>(OnJLE, subscriptions);
			SD.QC<TRE>(OnTRE, subscriptions);
			SD.QC<URE>(OnURE, subscriptions);
			SD.QC<VRE>(OnVRE, subscriptions);
			SD.QC<WRE>(OnWRE, subscriptions);
			SD.QC<YRE>(OnYRE, subscriptions);
			SD.QC<QNE>(OnQNE, subscriptions);
			SD.QC<ZRE>(OnZRE, subscriptions);
			SD.QC<ASE>(OnASE, subscriptions);
			SD.QC<CSE>(OnCSE, subscriptions);
			SD.QC<HSE>(OnHSE, subscriptions);
			SD.QC<DSE>(OnDSE, subscriptions);
			SD.QC<ESE>(OnESE, subscriptions);
			SD.QC<GSE>(OnGSE, subscriptions);
			SD.QC<RRE>(OnRRE, subscriptions);
			SD.QC<ISE>(OnISE, subscriptions);
			SD.QC<JSE>(OnJSE, subscriptions);
			matchInfoMapper = new RFC();
		}

		public void KD<A>(A message) where A : class, AD {
			Dalvitro.Unity.TTT.Runtime.ZC.YC.OC(message);
		}

		private RFC matchInfoMapper;

		public void Dispose() {
			FL.IB("******* MatchGuestPresenter.Dispose");
			IJ.AB(subscriptions);
			if (currentStatus != null) {
				currentStatus.DC();
			}
		}

		public void LD() {
			currentStatus.AC();
		}

		public void MD() {
			currentStatus.BC();
		}

		public void ND() {
			currentStatus.XC();
		}

		public void OD() {
			currentStatus.YC();
		}

		public void PD() {
			currentStatus.ZC();
		}

		public void QD() {
			HD.TB();
		}

		/// <summary>
		/// The outgoing status gets DC while it is still current, then the field is replaced and
		/// the new one gets ZB. Passing the status that is already current runs DC and then ZB on
		/// the same object.
		/// </summary>
		public void OC(BGF status) {
			currentStatus.DC();
			currentStatus = status;
			currentStatus.ZB();
		}

		/// <summary>
		/// The id is set before OC so that it is already in place when ZB runs on the status.
		/// </summary>
		public void PC(string id) {
			ZB.RE = id;
			OC(ZB);
		}

		public void QC(string matchId) {
			CC.TE = matchId;
			OC(CC);
		}

		public void RC() {
			OC(RD);
		}

		public void SC() {
			OC(DC);
		}

		public void TC(WFD match, string id) {
			EC.UE = match;
			EC.RE = id;
			OC(EC);
		}

		public void UC() {
			OC(FC);
		}

		public void VC() {
			OC(GC);
		}

		public void WC() {
			OC(HC);
		}

		public void XC() {
			OC(AC);
		}

		public void YC() {
			OC(BC);
		}

		public void ZC() {
			OC(IC);
		}

		/// <summary>
		/// Because JC is reused, this overload keeps whatever CE and DE values JC last held.
		/// </summary>
		public void AD() {
			OC(JC);
		}

		public void AD(bool primary, bool secondary) {
			JC.CE = primary;
			JC.DE = secondary;
			OC(JC);
		}

		public void BD() {
			OC(KC);
		}

		public void CD() {
			OC(LC);
		}

		public void CD(bool primary, bool secondary) {
			LC.CE = primary;
			LC.DE = secondary;
			OC(LC);
		}

		public void DD(QHF value) {
			MC.QE = value;
			OC(MC);
		}

		public void ED() {
			OC(NC);
		}

		// == ==  Обработка внешних событий  == ==
		private void OnNFE(NFE e) {
			currentStatus.YB();
		}

		private void OnJLE(JLE e) {
			// FLE values not listed here send nothing.
			switch (e.YE) {
				case FLE.RULES_PRACTICE:
					KD(new FTB());
					break;
				case FLE.RULES_1_VS_1:
					KD(new GTB());
					break;
				case FLE.NO_OPPONENTS:
					KD(new HTB());
					break;
				case FLE.START_PLAY_FRIEND_FROM_ERROR:
					KD(new KTB());
					break;
				case FLE.START_PLAY_RANDOM_FROM_ERROR:
					KD(new LTB());
					break;
				case FLE.CONNECTION_ERROR:
					KD(new MTB());
					break;
			}
		}

		private void OnVRE(VRE e) {
			currentStatus.CC();
		}

		private void OnWRE(WRE e) {
			currentStatus.VC();
			UpdatePlayers(e);
			// UF 2 selects JC and every other value selects SC; QIF sends 1 from JC and 2 from SC.
			if (e.UF == 2) {
				currentStatus.JC();
			} else {
				currentStatus.SC();
			}
		}

		private void OnYRE(YRE e) {
			currentStatus.EC();
		}

		private void OnQNE(QNE e) {
			// ID has a public setter and is not assigned here, so it must be set before the first
			// QNE arrives.
			RFC.LFC info = matchInfoMapper.QD(e.PD);
			ID.BC(info);
		}

		private void OnZRE(ZRE e) {
			currentStatus.FC();
		}

		private void OnASE(ASE e) {
			currentStatus.VC();
			UpdatePlayers(e);
			WFD move = new ZFD(e.AG, e.BG, e.YF, e.ZF);
			// The move message goes out through ZC.YC.OC before the status reacts: UF 2 pairs YFE
			// with KC, and any other value pairs DGE with TC.
			if (e.UF == 2) {
				Dalvitro.Unity.TTT.Runtime.ZC.YC.OC(new YFE(move));
				currentStatus.KC(move);
			} else {
				Dalvitro.Unity.TTT.Runtime.ZC.YC.OC(new DGE(move));
				currentStatus.TC(move);
			}
		}

		private void OnUFE(UFE e) {
			currentStatus.GC();
		}

		private void OnVFE(VFE e) {
			currentStatus.HC();
		}

		private void OnESE(ESE e) {
			currentStatus.IC();
		}

		private void OnQRE(QRE e) {
			currentStatus.MC();
		}

		private void OnTRE(TRE e) {
			currentStatus.NC(e.TF);
		}

		private void OnURE(URE e) {
			Dalvitro.Unity.TTT.Runtime.ZC.YC.OC(new OFE());
			currentStatus.OC();
		}

		private void OnAGE(AGE e) {
			currentStatus.PC();
		}

		private void OnGSE(GSE e) {
			currentStatus.QC();
		}

		private void OnHSE(HSE e) {
			currentStatus.RC();
		}

		private void OnCSE(CSE e) {
			currentStatus.VC();
			UpdatePlayers(e);
			if (e.UF == 2) {
				currentStatus.LC();
			} else {
				currentStatus.UC();
			}
		}

		private void OnDSE(DSE e) {
			currentStatus.WC();
		}

		private void OnRRE(RRE e) {
			currentStatus.AD();
		}

		private void OnISE(ISE e) {
			currentStatus.BD();
		}

		private void OnJSE(JSE e) {
			currentStatus.CD();
		}

		/// <summary>
		/// Runs after VC and before the UF branch in OnWRE, OnASE and OnCSE, copying the four
		/// player values from the message into GD.WB.
		/// </summary>
		private void UpdatePlayers(OQE e) {
			GD.WB.EB(e.LE, e.JE, e.ME, e.KE);
		}
	}
}
