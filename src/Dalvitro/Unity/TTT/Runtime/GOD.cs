/*
 * Every dialog method builds a KJF (an IYE in JB) from two translation entries and passes it to
 * Show, which hands it to one shared PYE with OnShown as its callback. OnShown stores a fresh
 * helpTransition. DB closes through YQ, runs the caller's action inside that callback, then calls
 * CB on helpTransition and clears it. The null check in DB lets it run even when no show has
 * completed.
 */
namespace Dalvitro.Unity.TTT.Runtime
{

using System;

public sealed class GOD : IDisposable {

private readonly PYE dialogue;
private readonly IFF translations;
private IHD.HHD helpTransition;

public GOD(IFF translations) {

this.translations = translations;
this.dialogue = PYE.TR(16, 10, new JJF(), default(System.Nullable<QG>), null, null, 15f, "Dialogue");
}

/// <summary>
/// onComplete is not run here: it is wrapped in the YQ callback, followed by BD.YC.IB. Clearing
/// helpTransition after CB keeps a second DB call from calling CB on the same object.
/// </summary>
public void DB(System.Action onComplete = null) {
dialogue.YQ(() => {
WRF.AB(onComplete);
BD.YC.IB();
});
ES.MB.FD().WB(0f);
if (object.ReferenceEquals(helpTransition, null)) {
return;
}
helpTransition.CB(0f, 0.4f);
helpTransition = null;
}

public void Dispose() {
XRF.AB((IDisposable)dialogue);
XRF.AB((IDisposable)helpTransition);
this.helpTransition = null;
}

public void EB(Action onCreateGameDialogue) {
KJF dialogue = new KJF(translations.IB.LB, translations.HB.LB, onCreateGameDialogue, 14f, null, false, default(System.Nullable<YH>), null);
this.Show(dialogue);
}

public void FB(Action onWagerDialogue) {
KJF dialogue = new KJF(translations.FB.LB, translations.EB.LB, onWagerDialogue, 15f, null, false, default(System.Nullable<YH>), null);
this.Show(dialogue);
}

public void GB(string name, Action onSendInvite) {
var body = NSF.CB(translations.AC.LB, new object[] { "Your friend" });
KJF dialogue = new KJF(body, translations.ZB.LB, onSendInvite, 15f, null, false, default(System.Nullable<YH>), null);
this.Show(dialogue);
}

public void HB(Action onHelpDialogue) {
KJF dialogue = new KJF(translations.MB.LB, translations.LB.LB, onHelpDialogue, 14f, null, false, default(System.Nullable<YH>), null);
this.Show(dialogue);
}

public void IB(Action onCloseConfirmDialogue) {
KJF dialogue = new KJF(translations.QB.LB, translations.PB.LB, onCloseConfirmDialogue, 15f, null, false, default(System.Nullable<YH>), null);
this.Show(dialogue);
}

public void JB(string name, Action accept, Action decline) {
// JB is the only dialog with two actions: decline goes to IYE's last argument, and name is
// formatted into the TB text.
IYE dialogue = new IYE(translations.VB.LB, NSF.CB(translations.TB.LB, new object[] { name }), translations.UB.LB, accept, 15.9f, null, true, new System.Nullable<YH>(GJD.BB), decline);
this.Show(dialogue);
}

public void KB(string name, Action accept) {
KJF dialogue = new KJF(translations.XB.LB, NSF.CB(translations.WB.LB, new object[] { name }), accept, 15.9f, null, false, new System.Nullable<YH>(GJD.BB), null);
this.Show(dialogue);
}

public void LB(Action onFilterDialogue) {
KJF dialogue = new KJF(translations.IC.LB, translations.HC.LB, onFilterDialogue, 14f, null, false, default(System.Nullable<YH>), null);
this.Show(dialogue);
}

private void Show(HYE showable) {
this.dialogue.VV(showable, new System.Action(this.OnShown));
}

private void OnShown() {
// Each completed show stores a new helpTransition, which the next DB call consumes.
this.helpTransition = IHD.BB(0f, 0.4f, 0.9f, 14f, null, null);

dialogue.FAB(null);

ES.MB.GD().WB(0f);
}

}

}
