/*
 * Runs the lobby view around a shared center point. SR builds the lobby root, the vs badge,
 * center, the options card and a GOD helper. RR then tweens the player card and the options card
 * to either side of center, and runs ME.SD, NP and the caller's action when the badge tween ends.
 * QP reaches the same layout at once, without tweens. KO and Exit tween both cards to -YWF.OB and
 * twice YWF.OB and move the badge to -YWF.NB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{

using System;

public sealed partial class UOD : ULE<IND>, PZ, NZ, GND, QX, GW, IDisposable {

private readonly KW back;
private readonly MAB playerCard;
private readonly IFF translations;
private readonly VOD state;
private GOD dialogues;
private QD lobby;
private QM vsMaterial;
private EOD options;
private MAB opponentCard;
private WL vsBadge;
private QG center;

public UOD(VOD state, IND presenter, IFF translations, KW back, MAB playerCard) : base(presenter) {

this.state = state;

this.translations = translations;

this.back = back;

this.playerCard = playerCard;

presenter.RD = (GND)this;
}

/// <summary>
/// Both tweens last 0.4 with easeOutQuad; onComplete is attached only to the position tween.
/// </summary>
private static void Transition(TD target, float x, float rotation, System.Action onComplete = null) {
XJ.SB((QD)target, default(System.Nullable<float>), global::iTween.EaseType.easeOutQuad, default(System.Nullable<bool>), global::iTween.LoopType.none, new System.Nullable<float>(0.4f), null, default(System.Nullable<float>), default(System.Nullable<float>), new System.Nullable<float>(rotation), null);
JI.QB(target, default(System.Nullable<float>), global::iTween.EaseType.easeOutQuad, new System.Nullable<bool>(true), default(System.Nullable<UnityEngine.Vector2>), new System.Nullable<float>(0.4f), new System.Nullable<float>(x), default(System.Nullable<float>), null, global::iTween.LoopType.none, onComplete, null);
}

/// <summary>
/// back.JB runs first. dialogues.DB is passed to MC.EB as an Action&lt;Action&gt;, which matches
/// DB's signature, and Exit(onComplete) goes to the GB step.
/// </summary>
public void KO(System.Action onComplete = null) {
back.JB();
MC.EB(new System.Action<System.Action>(dialogues.DB)).GB(() => this.Exit(onComplete)).FB((System.Action)null);
}

public void CR() {
base.NP();
back.QB();
options.RZ();
options.QZ();
}

/// <summary>
/// The dialog methods wrap the caller's action in GOD.DB. For example, ER(a) calls dialogues.EB(()
/// =&gt; dialogues.DB(a)), so a runs from DB's YQ callback.
/// </summary>
public void ER(Action onCreateGameDialog) { dialogues.EB(() => this.dialogues.DB(onCreateGameDialog)); }

public void DR(Action onWagerDialog) { dialogues.FB(() => this.dialogues.DB(onWagerDialog)); }

public void FR(string name, Action onSendInviteDialog) {
base.MP();
dialogues.GB(name, () => this.dialogues.DB(onSendInviteDialog));
}

public void GR(Action onHelpDialog) { dialogues.HB(() => this.dialogues.DB(onHelpDialog)); }

public void IR(Action onCloseConfirmDialog) {
base.MP();
dialogues.IB(() => this.dialogues.DB(onCloseConfirmDialog));
}

/// <summary>
/// Only decline goes through DB; accept calls NP and then the caller's action directly, skipping
/// DB.
/// </summary>
public void JR(string name, Action accept, Action decline) {
base.MP();
dialogues.JB(name, () => {
base.NP();
accept();
}, () => this.dialogues.DB(decline));
}

public void KR(string name, Action accept) {
base.MP();
dialogues.KB(name, () => this.dialogues.DB(accept));
}

/// <summary>
/// Counterpart of RR without tweens: it calls SR itself, sets the rotations and the GM positions RR
/// tweens toward (center.BB minus 152 for the player card, plus 220 for options), and calls
/// onComplete synchronously.
/// </summary>
public void QP(System.Action onComplete) {
base.MP();
SR();
IK.SB((QD)this.playerCard, -5f);
IK.SB((QD)this.options, 5f);
((QD)this.playerCard).GM = center.BB - (float)VG.BB(VG.BB(152f));
((SD)options).GM = center.BB + (float)VG.BB(VG.BB(220f));

XJ.VB((QD)vsBadge, 1f, false);
this.playerCard.AO.JB();

ME.XD();
onComplete();
}

public void HR() {
options.TZ(this.translations.FC.LB);
back.OB(null);
}

public void MR(Action onFilterDialog) { dialogues.LB(() => this.dialogues.DB(onFilterDialog)); }

/// <summary>
/// NR, OR and PR differ only in the status text they pass to TZ: DC, EC or GC.
/// </summary>
public void NR() {
base.MP();
options.SZ();
options.TZ(this.translations.DC.LB);
}

public void OR() {
base.MP();
options.SZ();
options.TZ(this.translations.EC.LB);
}

public void PR() {
base.MP();
options.SZ();
options.TZ(this.translations.GC.LB);
}

public void QR() {
base.NP();
}

/// <summary>
/// onComplete runs only from the badge tween's completion, after ME.SD and NP; neither card tween
/// carries a callback.
/// </summary>
protected override void RR(System.Action onComplete) {
base.MP();
this.playerCard.AO.JB();

Transition(this.playerCard, center.BB - (float)VG.BB(VG.BB(152f)), -5f, null);

Transition(options, center.BB + (float)VG.BB(VG.BB(220f)), 5f, null);

XJ.EB((QD)vsBadge, new System.Nullable<float>(1f), new System.Nullable<float>(0.3f), global::iTween.EaseType.linear, default(System.Nullable<float>), true, global::iTween.LoopType.none, null, new System.Nullable<float>(0.1f), null, () => {
ME.SD();
NP();
onComplete();
});
back.PB(new System.Action(this.OnBackShown));
ES.MB.KB().WB(0.1f);
}

protected override void SR() {
WGD.GB();
vsMaterial = new RM(XQ.AP.BB, XQ.WQ.DP.ND, (string)null).RB();
lobby = new KI("Lobby", default(System.Nullable<XK>), default(System.Nullable<QG>), null, null, base.YN + 1f);
// center is built from half of YWF.OB less 45 and half of YWF.NB less 50, each offset passed twice
// through VG or WG. RR, QP and ShowOpponent all position the cards from center.BB.
center = new QG(YWF.OB / 2f - (float)VG.BB(VG.BB(45f)), YWF.NB / 2f - (float)WG.BB(WG.BB(50f)));
vsBadge = OJF.IB(lobby, vsMaterial.VB, new System.Nullable<YH>(Dalvitro.Unity.TTT.Runtime.KR.EB), center, default(System.Nullable<XK>), default(UnityEngine.Vector3), 11f, 0f, "vs", default(VM));
((QD)this.playerCard).CM = new UnityEngine.Vector3(-YWF.OB, center.CB + (float)WG.BB(WG.BB(45f)), 5f);
IK.LB((QD)this.playerCard, 0.8f, 0.8f, 1f);
IK.SB((QD)this.playerCard, -90f);
this.playerCard.AO.NB();
options = RBB();
dialogues = new GOD(this.translations);
}

/// <summary>
/// Only the options tween carries onComplete; the FD call at the end runs at once, not after the
/// tweens.
/// </summary>
private void Exit(System.Action onComplete) {
base.MP();

Transition(this.playerCard, -YWF.OB, 0f, null);

Transition(options, YWF.OB * 2, 0f, onComplete);

JI.QB((TD)vsBadge, default(System.Nullable<float>), global::iTween.EaseType.easeInQuad, default(System.Nullable<bool>), default(System.Nullable<UnityEngine.Vector2>), new System.Nullable<float>(0.3f), default(System.Nullable<float>), new System.Nullable<float>(-YWF.NB), null, global::iTween.LoopType.none, null, null);

ES.MB.FD().WB(0f);
}

/// <summary>
/// Works like Exit but with the opponent card, and the FD call waits for FlashOut, which runs when
/// the badge tween ends.
/// </summary>
private void ExitWithOpponent(System.Action onComplete) {
base.MP();

Transition(this.playerCard, -YWF.OB, 0f, null);

Transition(opponentCard, YWF.OB * 2, 0f, onComplete);

JI.QB((TD)vsBadge, default(System.Nullable<float>), global::iTween.EaseType.easeInQuad, default(System.Nullable<bool>), default(System.Nullable<UnityEngine.Vector2>), new System.Nullable<float>(0.3f), default(System.Nullable<float>), new System.Nullable<float>(-YWF.NB), null, global::iTween.LoopType.none, new System.Action(FlashOut), null);
}

private MAB CreatePlayerCard(DZB player, QG point, EZB profile, float heading) {
string name = HK.BB("{0} Card ", new object[] { profile.LB });
MAB card = CIF.TR(profile, name, new System.Nullable<QG>(point), this.lobby, 5f, player);

IK.LB((QD)card, 0.8f, 0.8f, 1f);
IK.SB((QD)card, heading);
return card;
}

/// <summary>
/// The GOD helper is disposed from inside its own DB completion. The opponent card tweens to where
/// RR put options (center.BB plus 220, turned 5), and onComplete is tied to the options tween.
/// </summary>
private void ShowOpponent(System.Action onComplete) {
dialogues.DB(() => this.dialogues.Dispose());

playerCard.AO.JB();
Transition(opponentCard, center.BB + (float)VG.BB(VG.BB(220f)), 5f, new System.Action(this.OnOpponentShown));
ES.MB.HE().WB(0.1f);
XJ.EB((QD)options, new System.Nullable<float>(0.3f), default(System.Nullable<float>), global::iTween.EaseType.linear, default(System.Nullable<float>), true, global::iTween.LoopType.none, null, new System.Nullable<float>(0.4f), null, onComplete);
}

private void OnOpponentShown() { opponentCard.AO.KB(); }

private void OnBackShown() {
base.MP();
ME.UD();
}

private static void FlashOut() { ES.MB.FD().WB(0f); }

}

}
