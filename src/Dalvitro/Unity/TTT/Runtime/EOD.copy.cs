/*
 * Builds an options card from a player-card model turned 180 degrees about z. It adds a title, a
 * status line and three buttons that run actions supplied by the caller, and wraps the model's
 * matchmaker/spinner node in a VLF wheel. The constructor is private, so outside code creates the
 * card through TR. Afterwards QZ and TZ act on the status text, while SZ and RZ act on the button
 * group and the wheel. UOD calls RZ then QZ in CR, and SZ then TZ in NR, OR and PR.
 */
namespace Dalvitro.Unity.TTT.Runtime
{

public sealed class EOD : KI, VZ, TD, QD, System.IDisposable, PD {

private readonly QM buttonMaterial;
private readonly QD wheelContainer;
private readonly QM cardMaterial;
private readonly QD card;
private readonly VD title;
private readonly VLF wheel;
private readonly VD status;
private readonly QD labels;

/// <summary>
/// The order of steps matters: wheelContainer must be assigned before HideStuff reads it, and
/// labels must exist before MakeButton, which creates each button container under labels.
/// </summary>
private EOD(System.Nullable<QG> relativePosition, QD parent, System.Action onInbox, System.Action onInvite, System.Action onQuickGame) : base("LobbyOptionsCard", default(System.Nullable<XK>), relativePosition, parent, null, 0f) {

card = XQ.SO.FB.BB(default(System.Nullable<UnityEngine.Vector3>), new System.Nullable<UnityEngine.Quaternion>(JK.KB(new UnityEngine.Vector3(0f, 0f, 180f))), default(System.Nullable<float>), null, "PlayerCard", this, default(System.Nullable<UnityEngine.Vector3>), false);
cardMaterial = new RM(XQ.AP.BB, DTE.DB.FB.IB.AB, (string)null).RB();
buttonMaterial = new RM(XQ.AP.BB, DTE.DB.FB.IB.BB, (string)null).RB();

wheelContainer = QK.HB(card, "SCALE/ROTATOR");
QK.DB(wheelContainer, cardMaterial, "playerCard/playerCardFront");

var spinner = QK.HB(wheelContainer, "matchmaker/spinner");
QK.DB(spinner, cardMaterial);

var container = QK.HB(card, "SCALE");
container.YL = UnityEngine.Vector3.zero;
container.FM = new UnityEngine.Vector3((float)VG.BB(VG.BB(0.6f)), (float)WG.BB(WG.BB(0.6f)), 1f);
this.HideStuff();
QK.QB(card, ZL.FB, true);

// The text group sits at (-130, -224) from this card, and its fourth constructor argument makes
// this card its parent, as in EOD's own base call.
this.labels = new KI("TextGroup", default(System.Nullable<XK>), new System.Nullable<QG>(UG.CB(new UG(-130f, -224f))), this, null, 0f);

this.title = OJF.AB(this.labels, "Select option:", UG.CB(new UG(116f, 0f)), (XD)XQ.YN.FB(38), 2, UnityEngine.TextAnchor.MiddleCenter, UnityEngine.TextAlignment.Center, 11f, default(System.Nullable<UnityEngine.Color>), 1f, default(System.Nullable<float>), null, default(global::CCText.BoundingMode), "Select");

this.status = OJF.AB(this, "", UG.CB(new UG(21f, 280f)), (XD)XQ.YN.FB(38), 2, UnityEngine.TextAnchor.MiddleCenter, UnityEngine.TextAlignment.Center, 11f, default(System.Nullable<UnityEngine.Color>), 1f, default(System.Nullable<float>), null, default(global::CCText.BoundingMode), "Status");

// Buttons sit at offsets 30, 90 and 150 on the second axis, 60 apart, in the order Send Invite,
// Quick Game, Inbox.
this.MakeButton("Send Invite", 30f, onInvite);

this.MakeButton("Quick Game", 90f, onQuickGame);

this.MakeButton("Inbox", 150f, onInbox);

// labels is given a scale of 1.25 outright; status was created under this card rather than under
// labels, so its current FM is multiplied by the same 1.25 on its own.
this.labels.FM = new UnityEngine.Vector3(1.25f, 1.25f, 1f);

((SD)status).FM *= 1.25f;

this.wheel = new VLF(spinner);

this.wheel.CB();

((SD)status).RM(0f);

}

/// <summary>
/// Takes the three actions first and the optional position and parent last, then reorders them for
/// the constructor; the inbox, invite and quick-game order must line up with the private
/// constructor's parameters.
/// </summary>
public static EOD TR(System.Action onInboxSelected, System.Action onInviteSelected, System.Action onQuickGameSelected, System.Nullable<QG> relativePosition = default, QD parent = null) { return new EOD(relativePosition, parent, onInboxSelected, onInviteSelected, onQuickGameSelected); }

public override void Dispose() {
base.Dispose();

SJ.AB((System.IDisposable)card);

SJ.AB((System.IDisposable)wheel);

SJ.AB((System.IDisposable)title);

NM.AB<QM>((WD<QM>)cardMaterial);

NM.AB<QM>((WD<QM>)buttonMaterial);
}

public void QZ() { ((SD)status).RM(0f); }

/// <summary>
/// Mirrors SZ on the same two objects: labels gets SM where SZ calls RM, and the wheel gets EB then
/// CB where SZ calls DB.
/// </summary>
public void RZ() {
labels.SM(0f);

wheel.EB();

wheel.CB();
}

public void SZ() {
labels.RM(0f);

wheel.DB();
}

public void TZ(string value) {
status.XR = value;

((SD)status).SM(0f);
}

private void MakeButton(string text, float position, System.Action onSelect) {
KI container = new KI("Button Container", default(System.Nullable<XK>), new System.Nullable<QG>(UG.CB(new UG(0f, position))), labels, null, 2f);
WL button = OJF.IB(container, buttonMaterial.VB, default(System.Nullable<YH>), UG.CB(new UG(0f, 0f)), default(System.Nullable<XK>), default(UnityEngine.Vector3), 2f, 1f, "Button", default(VM));

OJF.MB(container, text, UG.CB(new UG(115f, 26f)), XQ.YN.JB(30, 0.3f, new System.Nullable<UnityEngine.Color>(UnityEngine.Color.black)), 3, UnityEngine.TextAnchor.MiddleCenter, UnityEngine.TextAlignment.Center, 11f, default(System.Nullable<UnityEngine.Color>), 1f, default(System.Nullable<float>), null, default(global::CCText.BoundingMode), "Label");
JI.JB((TD)button, onSelect);

IK.KB(container, 0f);
}

/// <summary>
/// Calls RM(0f) on five nodes found under wheelContainer: the badge, picture, redCard and
/// yellowCard parts of playerCard, and gloss.
/// </summary>
private void HideStuff() {
QK.HB(wheelContainer, "playerCard/badge").RM(0f);

QK.HB(wheelContainer, "playerCard/picture").RM(0f);

QK.HB(wheelContainer, "playerCard/redCard").RM(0f);

QK.HB(wheelContainer, "playerCard/yellowCard").RM(0f);

QK.HB(wheelContainer, "gloss").RM(0f);
}

}

}
