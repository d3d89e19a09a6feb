/*
 * Runs an end-of-match screen and the choice flow that follows a match. EVE works in three parts:
 * FK builds a player card, an off-screen camera with its material and the graphic that shows it;
 * DK then chains the timed steps from FadeIn to ShowProfile; EK releases what FK and FadeIn
 * created. SVE subscribes to connection messages and passes each one to the current state of its
 * FVE state machine. GVE relays room status messages to a TVE view. HVE follows the same state
 * pattern for a VVE owner, but its switch also calls EB on the outgoing state.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    public sealed class EVE : APE<OBF>, EW, DW, IDisposable
    {
        /// <summary>
        /// Runs from the profile's close callback, after the fade-out step and before Dispose.
        /// </summary>
        private readonly System.Action hiddenCallback;
        private readonly UW matchResult;
        private readonly OZ menus;

        /// <summary>
        /// Created by FadeIn and used again by MovePlayerCardAway and the profile close callback,
        /// so FadeIn must run before either of them.
        /// </summary>
        private EMD.DMD fade;

        private JND renderCamera;

        private YL kutoGraphic;

        private SM renderMaterial;

        private KZ playerCard;

        /// <summary>
        /// WB is called on it at the start of each count step, and XB when that count completes.
        /// </summary>
        private XR counterSound;

        public EVE(OZ menuFactory, UW results, System.Action afterHideCallback)
            : base(new OBF())
        {
            menus = menuFactory;

            matchResult = results;

            hiddenCallback = afterHideCallback;

            // The three fields are assigned before IP() is called.
            IP();
        }

        protected override void DK(System.Action callback)
        {
            // The steps run in the order written. FadeIn, both count steps, MovePlayerCardAway and
            // ShowProfile receive a continuation and call it when they are done; ShowKuto and
            // HideKuto take none. The HB values sit between steps, for example 3.3 between
            // ShowKuto and HideKuto, and callback is chained last.
            MC.EB(FadeIn).HB(0.3f).GB(ShowKuto).HB(3.3f).GB(HideKuto).HB(1.5f)
              .GB(CountPrestige).HB(1.0f).GB(CountReputation).HB(1.0f).GB(MovePlayerCardAway).GB(ShowProfile).GB(callback).FB();
        }

        protected override void EK()
        {
            // Releases the material, fade, camera, graphic and sound created in FK and FadeIn;
            // playerCard is not released here.
            PM.AB(renderMaterial);
            UJ.AB(fade);
            UJ.AB(renderCamera);
            UJ.AB(kutoGraphic);
            UJ.AB(counterSound);
        }

        protected override void FK()
        {
            counterSound = ES.MB.ND(true);

            // The card's content is derived from matchResult through BZB.IB.
            playerCard = menus.TempWidgets.CreatePlayerCard(BZB.IB(matchResult));

            playerCard.CO();

            playerCard.LB(0.9f, 0.9f, 1f);

            playerCard.QL = new UnityEngine.Vector3(NG.BB(NG.BB(471f)), OG.BB(OG.BB(310f)));

            // Sets the card's BM to 7 above TI.
            playerCard.BM = TI + 7f;

            playerCard.KB(-5f);

            // Both values start at 0, so the count steps begin from zero. SetPrestige writes UN
            // and SetReputation writes VN.
            playerCard.VN = playerCard.UN = 0u;

            playerCard.KM(0f);

            // The 305 by 287 size matches the area given to kutoGraphic below. BM.EB is the same
            // value later passed with the Kuto 1 object to RK.QB.
            renderCamera = new JND(
                    EI.CB(
                      new EI(305f, 287f)
                    ),
                    10,
                    0.1f,
                    70,
                    46,
                    BM.EB,
                    new UnityEngine.Vector3(-0.013f, 0.541f, 1.595f),
                    LK.KB(new UnityEngine.Vector3(4.274f, 180f, 0.0f)));

            // The material is built from the camera's IB, and kutoGraphic draws with its VB.
            renderMaterial = new TM(XQ.BP.LB, new ON(renderCamera.IB, true), null).RB();

            // GameObject.Find returns null when no active object has this name, so the scene must
            // contain this object before FK runs.
            UnityEngine.Camera filmingCamera = UnityEngine.GameObject.Find("Empty Instance for filming camera").GetComponentInChildren<UnityEngine.Camera>();

            // The mask is combined from BM.AB and BM.EB through VK.FB.
            filmingCamera.cullingMask = new VK(
                BM.AB,
                BM.EB).FB;

            RK.QB(new MN(UnityEngine.GameObject.Find("Kuto 1")), BM.EB, true);

            {
                string graphicName = "KutoGraphic";

                {
                    // This spans 0,0 to 305,287, the same size as the render camera.
                    YH area = YH.EB(
                       VG.BB(0.0f),
                       WG.BB(0.0f),
                       VG.BB(305.0f),
                       WG.BB(287.0f),
                       false);

                    kutoGraphic = YL.LR(
                      renderMaterial.VB,
                      area,
                        null,
                    graphicName,
                    MG.CB(new MG(310f, -500f)),
                    null,
                    90f, null, 1f);

                    kutoGraphic.SB(-5f);
                }
            }
        }

        private void ShowKuto()
        {
            playerCard.TN.GB();

            renderCamera.KB();

            ES.MB.NC().WB(0.0f);

            // Uses iTween's easeOutBounce on kutoGraphic with 0.5 and 82. MovePlayerCardAway
            // passes 200 through a different argument slot.
            JI.QB(
              kutoGraphic,
              null,
              iTween.EaseType.easeOutBounce,
              null,
              null,
              0.5f,
              null,
              OG.BB(OG.BB(82f)),
              null,
              iTween.LoopType.none,
              null,
              null);
        }

        private void HideKuto()
        {
            // Both the graphic and the camera are disposed here, after the 3.3 gap in the DK
            // chain, before the card's LM is set and Flash runs.
            kutoGraphic.Dispose();
            renderCamera.Dispose();

            playerCard.LM(0.0f);

            Flash();
        }

        /// <summary>
        /// Counts from 0 up to matchResult.QB and feeds each value to SetPrestige. The completion
        /// lambda disposes the panel and calls counterSound.XB, and only then calls call, which
        /// lets the DK chain go on to the next step.
        /// </summary>
        private void CountPrestige(System.Action call)
        {
            QD panel = new WM(
              "Prestige"
            );

            counterSound.WB(0.0f);

            ZJ.ZB(
              panel,
              0f,
              matchResult.QB,
              SetPrestige,
              () =>
                  {
                      panel.Dispose();

                      counterSound.XB();

                      call();
                  },
              null,
              1.0f,
              null,
              iTween.EaseType.linear,
              null
            );
        }

        /// <summary>
        /// Same as CountPrestige, but counts up to matchResult.RB and writes through SetReputation.
        /// </summary>
        private void CountReputation(System.Action call)
        {
            QD panel = new WM(
              "Reputation"
            );

            counterSound.WB(0.0f);

            ZJ.ZB(
              panel,
              0f,
              matchResult.RB,
              SetReputation,
              () =>
                  {
                      panel.Dispose();

                      counterSound.XB();

                      call();
                  },
              null,
              1.0f,
              null,
              iTween.EaseType.linear,
              null
            );
        }

        private void FadeIn(System.Action callback)
        {
            // callback goes to EMD.BB, so the DK chain waits until this fade invokes it.
            fade = EMD.BB(0.0f, 0.4f, 1.0f, TI, null, callback);
        }

        private void Flash()
        {
            const string flashName = "FlashScreen";

            UnityEngine.Material material = new UnityEngine.Material(XQ.BP.BB)
            {
                mainTexture = SG.CB
            };

            // A temporary YL of size WNF.OB by WNF.NB, placed 3 below AM.ZL.AB.BN. No field holds
            // it.
            YL yl = YL.LR(
              material,
              new YK(WNF.OB, WNF.NB),
              BM.FB,
              flashName,
              QG.LB(UnityEngine.Vector3.zero),
              null,
              new YK(1f, 1f),
              false,
              AM.ZL.AB.BN - 3f);

            // LM starts at 0 before the tween. The tween's last argument disposes yl, so it cleans
            // itself up.
            yl.LM(0f);

            ZJ.EB(
              yl,
              0.0f,
              0.1f,
              iTween.EaseType.linear,
              null,
              true,
              iTween.LoopType.none,
              null,
              0.25f,
              null,
              () =>
                  {
                      yl.Dispose();
                  });

            ES.MB.JB().WB(0.0f);
        }

        private void ShowProfile(System.Action callback)
        {
            // The second argument runs fade.CB(0, 0.4), then after MC.CB(0.4) calls hiddenCallback
            // and then Dispose in that order. The lambda given to WI calls BD.YC.IB and then
            // callback, which ends the DK chain.
            menus.CreateProfile(
              matchResult,
              () =>
                  {
                      fade.CB(0.0f, 0.4f);

                      MC.CB(0.4f).GB(hiddenCallback).GB(Dispose).FB();
                  },
              playerCard,
              false).WI(() =>
                  {
                      BD.YC.IB();

                      callback();
                  });
        }

        private void MovePlayerCardAway(System.Action call)
        {
            ES.MB.FD().WB(0.0f);

            // Reuses the fade created in FadeIn.
            fade.DB(0.75f, 0.0f, 0.6f);

            // call is the tween's completion argument, so ShowProfile starts only after this tween
            // finishes.
            JI.QB(
              playerCard,
              null,
              iTween.EaseType.linear,
              null,
              null,
              0.2f,
              NG.BB(NG.BB(200f)),
              null,
              null,
              iTween.LoopType.none,
              call,
              null);
        }

        private void SetPrestige(QD target, float value)
        {
            // The float-to-uint cast truncates, so 12.7 shows as 12.
            playerCard.UN = (uint)value;
        }

        private void SetReputation(QD target, float value)
        {
            playerCard.VN = (uint)value;
        }
    }

    /// <summary>
    /// Each target state is built once in the constructor and reused, so a state entered twice
    /// keeps whatever fields it set before.
    /// </summary>
    public sealed class FVE
    {
        private SVE owner;

        private JRE currentState;

        private readonly KVE choiceState;

        private readonly KRE firstOptionState;

        private readonly MVE disconnectedState;

        private readonly NVE opponentConfirmedState;

        private readonly OVE confirmFinishState;

        private readonly LRE retryState;

        private readonly PVE waitingState;

        /// <summary>
        /// The owner is set before the states are built. The initial LVE is not kept in a field, so
        /// no switch method leads back to it.
        /// </summary>
        public FVE(SVE mathWidget)
        {
            SetOwner(mathWidget);
            choiceState = new KVE(this);
            firstOptionState = new KRE(this);
            disconnectedState = new MVE(this);
            opponentConfirmedState = new NVE(this);
            confirmFinishState = new OVE(this);
            retryState = new LRE(this);
            waitingState = new PVE(this);

            SetCurrentState(new LVE(this));
        }

        public SVE get_JB()
        {
            return owner;
        }

        private void SetOwner(SVE widget)
        {
            owner = widget;
        }

        public JRE get_KB()
        {
            return currentState;
        }

        private void SetCurrentState(JRE state)
        {
            currentState = state;
        }

        public void LB()
        {
            SwitchTo(choiceState);
        }

        public void MB()
        {
            SwitchTo(firstOptionState);
        }

        public void NB()
        {
            SwitchTo(disconnectedState);
        }

        public void OB()
        {
            SwitchTo(opponentConfirmedState);
        }

        /// <summary>
        /// The message is stored on the state before the switch so that its DB can read it.
        /// </summary>
        public void PB(INE PcclientcmdCsconfirmfinish)
        {
            confirmFinishState.set_OB(PcclientcmdCsconfirmfinish);
            SwitchTo(confirmFinishState);
        }

        public void QB(PGE PcclientcmdCsretryreply)
        {
            // Set before the switch for the same reason as in PB.
            retryState.OB = PcclientcmdCsretryreply;
            SwitchTo(retryState);
        }

        public void RB()
        {
            SwitchTo(waitingState);
        }

        /// <summary>
        /// Only the incoming state's DB is called; unlike HVE.SwitchTo, nothing is called on the
        /// outgoing state.
        /// </summary>
        private void SwitchTo(JRE mathState)
        {
            SetCurrentState(mathState);
            get_KB().DB();
        }
    }

    /// <summary>
    /// Routes DME status messages from the room to the view, using separate view methods for the
    /// first status and for later ones.
    /// </summary>
    public sealed class GVE
    {
        private readonly AAB room;

        private readonly TVE view;

        private WY lastStatus;

        public GVE(AAB gameRoom, TC lifetime, TVE statusView)
        {
            room = gameRoom;

            view = statusView;

            // The subscription is tied to the lifetime argument; DB removes it earlier.
            gameRoom.OB.QC<DME>(OnStatusChanged, lifetime);
        }

        /// <summary>
        /// SVE calls this when a confirm-finish or retry reply arrives, so later status changes
        /// stop reaching the view.
        /// </summary>
        public void DB()
        {
            room.OB.WC<DME>(OnStatusChanged);
        }

        /// <summary>
        /// Handles only the first status. A type other than SME, TME or UME shows nothing.
        /// </summary>
        private void ShowStatus(WY status)
        {
            string playerName = room.RB.OB;

            if (status is SME)
            {
                view.CL(playerName);
            }
            else if (status is TME)
            {
                view.DL(playerName);
            }
            else if (status is UME)
            {
                view.EL(room.QB, room.RB, room.LB);
            }
        }

        /// <summary>
        /// The first status goes to ShowStatus. After that, a status of the same runtime type as
        /// the previous one goes to LL, and a different type goes to UpdateStatus. For example, SME
        /// then SME calls LL, and SME then TME calls HL.
        /// </summary>
        private void OnStatusChanged(DME message)
        {
            WY status = message.TG;

            if (lastStatus == null)
            {
                ShowStatus(status);
            }
            else
            {
                if (lastStatus.GetType() == status.GetType())
                {
                    view.LL(status);
                }
                else
                {
                    UpdateStatus(status);
                }
            }

            // Stored after dispatch, so the next message compares against this one.
            lastStatus = status;
        }

        /// <summary>
        /// The counterpart of ShowStatus for a status whose type changed; unmatched types are
        /// ignored.
        /// </summary>
        private void UpdateStatus(WY status)
        {
            string playerName = room.RB.OB;

            if (status is SME)
            {
                view.FL(playerName);
            }
            else if (status is TME)
            {
                view.HL(playerName);
            }
            else if (status is UME)
            {
                view.IL(room.QB, room.RB, room.LB);
            }
        }
    }

    /// <summary>
    /// Same structure as FVE, with VVE as owner and MRE states.
    /// </summary>
    public sealed class HVE
    {
        private VVE owner;

        private MRE currentState;

        private readonly QVE choiceState;

        private readonly NRE firstOptionState;

        private readonly BWE disconnectedState;

        private readonly DWE secondOptionState;

        private readonly CWE confirmedState;

        private readonly EWE confirmFinishState;

        private readonly ORE retryState;

        public HVE(VVE ah)
        {
            SetOwner(ah);

            choiceState = new QVE(this);
            firstOptionState = new NRE(this);
            disconnectedState = new BWE(this);
            secondOptionState = new DWE(this);
            confirmedState = new CWE(this);
            confirmFinishState = new EWE(this);
            retryState = new ORE(this);

            SetCurrentState(new RVE(this));
        }

        public VVE get_JB()
        {
            return owner;
        }

        private void SetOwner(VVE ah)
        {
            owner = ah;
        }

        public MRE get_KB()
        {
            return currentState;
        }

        private void SetCurrentState(MRE mv)
        {
            currentState = mv;
        }

        public void LB()
        {
            SwitchTo(choiceState);
        }

        public void MB()
        {
            SwitchTo(disconnectedState);
        }

        public void NB()
        {
            SwitchTo(secondOptionState);
        }

        public void OB()
        {
            SwitchTo(confirmedState);
        }

        public void PB(INE PcclientcmdCsconfirmfinish)
        {
            confirmFinishState.PB = PcclientcmdCsconfirmfinish;
            SwitchTo(confirmFinishState);
        }

        public void QB(PGE PcclientcmdCsretryreply)
        {
            retryState.PB = PcclientcmdCsretryreply;
            SwitchTo(retryState);
        }

        public void RB()
        {
            SwitchTo(firstOptionState);
        }

        /// <summary>
        /// EB runs on the outgoing state before the field changes, then DB runs on the incoming
        /// one. The initial RVE also gets EB on the first switch.
        /// </summary>
        private void SwitchTo(MRE opponentState)
        {
            get_KB().EB();

            SetCurrentState(opponentState);

            get_KB().DB();
        }
    }

    /// <summary>
    /// On entry it offers two callbacks through NB.BL. The first calls AB.MB, and the second runs
    /// pendingAction.
    /// </summary>
    public sealed class KVE : JRE
    {
        private System.Action pendingAction;

        public KVE(FVE ax)
            : base(ax)
        {
        }

        public override void DB()
        {
            // Reset to AB.RB on every entry. A confirm-finish or retry reply received while in
            // this state replaces it with a call that passes that message on, so running it uses
            // the latest message.
            pendingAction = AB.RB;

            NB.BL(SelectFirstOption, RunPendingAction);
        }

        public override void EB(INE PcclientcmdCsconfirmfinish)
        {
            pendingAction = () =>
                AB.PB(PcclientcmdCsconfirmfinish);
        }

        public override void FB(PGE PcclientcmdCsretryreply)
        {
            pendingAction = () =>
                AB.QB(PcclientcmdCsretryreply);
        }

        public override void GB()
        {
            AB.NB();
        }

        public override void IB()
        {
            AB.OB();
        }

        private void RunPendingAction()
        {
            pendingAction();
        }

        private void SelectFirstOption()
        {
            AB.MB();
        }
    }

    /// <summary>
    /// The FVE's initial state passes a confirm-finish, a retry reply, GB and IB straight to AB. It
    /// does not override DB or HB.
    /// </summary>
    public sealed class LVE : JRE
    {
        public LVE(FVE ay)
            : base(ay)
        {
        }

        public override void EB(INE PcclientcmdCsconfirmfinish)
        {
            AB.PB(PcclientcmdCsconfirmfinish);
        }

        public override void FB(PGE PcclientcmdCsretryreply)
        {
            AB.QB(PcclientcmdCsretryreply);
        }

        public override void GB()
        {
            AB.NB();
        }

        public override void IB()
        {
            AB.OB();
        }
    }

    public sealed class MVE : JRE
    {
        public MVE(FVE bb)
            : base(bb)
        {
        }
    }

    public sealed class NVE : JRE
    {
        public NVE(FVE bc)
            : base(bc)
        {
        }
    }

    public sealed class OVE : JRE
    {
        private INE confirmFinish;

        public OVE(FVE bg)
            : base(bg)
        {
        }

        /// <summary>
        /// Holds the value from set_OB; DB needs set_OB to have been called first.
        /// </summary>
        private INE GetConfirmFinish()
        {
            return confirmFinish;
        }

        public void set_OB(INE value)
        {
            confirmFinish = value;
        }

        public override void DB()
        {
            ((LW)NB).ZI();

            // The rules come from the stored message.
            ZLE newRules = GetConfirmFinish().VG;

            // Copies the rule fields, with LC negated, and takes the rest from MB and OD.
            IAB newParams = new IAB(
                newRules.HC,
                newRules.IC,
                newRules.JC,
                newRules.KC,
                !newRules.LC,
                newRules.MC,
                MB.QB,
                MB.RB,
                OD.DB<QAB>(),
                OD.DB<WX>(),
                newRules.WB);

            AME competeRequest = new AME(MB, newParams);

            // The built AME goes out through MB.UB before the HME message is sent through KB.PC.
            MB.UB(competeRequest);

            KB.PC<HME>(
                new HME(),
                NB.KL);
        }

        public override void GB()
        {
            AB.NB();
        }
    }

    public sealed class PVE : JRE
    {
        public PVE(FVE yc)
            : base(yc)
        {
        }

        public override void DB()
        {
            ((LW)NB).AJ();
        }

        public override void GB()
        {
            AB.NB();
        }

        public override void EB(INE consfirfinish)
        {
            // NB.JJ runs before the message is passed on, for both confirm-finish and retry reply.
            NB.JJ();

            AB.PB(consfirfinish);
        }

        public override void FB(PGE retryreply)
        {
            NB.JJ();

            AB.QB(retryreply);
        }

        public override void HB()
        {
            AB.LB();
        }

        public override void IB()
        {
            AB.OB();
        }
    }

    public sealed class QVE : MRE
    {
        public QVE(HVE df)
            : base(df)
        {
        }

        /// <summary>
        /// The two callbacks call AB.RB and AB.NB.
        /// </summary>
        public override void DB()
        {
            OB.BL(SelectFirstOption, SelectSecondOption);
        }

        public override void FB()
        {
            AB.MB();
        }

        public override void GB()
        {
            AB.OB();
        }

        private void SelectSecondOption()
        {
            AB.NB();
        }

        private void SelectFirstOption()
        {
            AB.RB();
        }
    }

    public sealed class RVE : MRE
    {
        public RVE(HVE dg)
            : base(dg)
        {
        }

        public override void FB()
        {
            AB.MB();
        }

        public override void GB()
        {
            AB.OB();
        }
    }

    /// <summary>
    /// Connects a BAB room's connection messages to an FVE. Every handler except OnTurnFinished
    /// unsubscribes itself, so each of those messages is handled at most once.
    /// </summary>
    public sealed class SVE : ZYB<TVE>
    {
        private readonly FVE stateMachine;
        private readonly JBB connection;

        private GVE statusWatcher;

        private BAB room;

        public SVE(BAB waitingGameRoom)
            : base(false)
        {
            SetRoom(waitingGameRoom);
            connection = waitingGameRoom.OB;
            stateMachine = new FVE(this);
            // Unlike the connection subscriptions below, this registration is never removed here.
            ID<VAE>(OnTurnFinished);
            connection.QC<PJE>(OnOpponentConfirmFinish, base.GD);
            connection.QC<INE>(OnConfirmFinish, base.GD);
            connection.QC<PGE>(OnRetryReply, base.GD);
        }

        public BAB get_HE()
        {
            return room;
        }

        private void SetRoom(BAB gameRoom)
        {
            room = gameRoom;
        }

        public void IE()
        {
            // Passes 15000u to the connection's HC.
            connection.HC(15000u);
        }

        public void JE()
        {
            // Only PVE among the shown states overrides HB.
            stateMachine.get_KB().HB();
        }

        public void KE()
        {
            get_HE().TB();
        }

        private void OnTurnFinished(VAE AcclientcmdCssendturnfinish)
        {
            stateMachine.get_KB().GB();
        }

        /// <summary>
        /// Needs the statusWatcher created in WC. Status updates stop before the state sees the
        /// message.
        /// </summary>
        private void OnConfirmFinish(INE consfirfinish)
        {
            statusWatcher.DB();
            connection.WC<INE>(OnConfirmFinish);
            stateMachine.get_KB().EB(consfirfinish);
        }

        /// <summary>
        /// Follows the same order as OnConfirmFinish: it stops the watcher, unsubscribes, then
        /// forwards the reply.
        /// </summary>
        private void OnRetryReply(PGE retryreply)
        {
            statusWatcher.DB();
            connection.WC<PGE>(OnRetryReply);
            stateMachine.get_KB().FB(retryreply);
        }

        private void OnOpponentConfirmFinish(PJE PcclientcmdCsopponentconfirmfinish)
        {
            connection.WC<PJE>(OnOpponentConfirmFinish);
            stateMachine.get_KB().IB();
        }

        /// <summary>
        /// When connection.CC is false, the current state's GB runs and no watcher is created.
        /// Otherwise a GVE starts on the room and the FVE switches to its waiting state through RB.
        /// </summary>
        protected override void WC()
        {
            if (!connection.CC)
            {
                stateMachine.get_KB().GB();
                return;
            }

            statusWatcher = new GVE(get_HE(), base.GD, base.YC);
            stateMachine.RB();
        }
    }
}
