/*
 * Plays the end-of-match winner screen. SB must run first: it builds the title, subtitle, continue
 * button, ball and shadow and hands them to the RMB sequence. RB then stores the finish callback,
 * hooks Continue to input and plays the intro. Continue, reached from input or from the button,
 * starts the exit, which ends by calling onFinished. Dispose releases everything once.
 */
using UnityEngine;
using System;
using Dalvitro.Isolation;
using System.Collections;
namespace Dalvitro.Unity.TTT.Runtime {
public sealed class OMB : WDB, IDisposable {
private readonly RMB sequence;
private readonly KV input;
private readonly string winnerName;
private readonly string subtitleText;
private readonly SKD game;
private readonly WJB layout;
private PCD continueButton;
private bool disposed;
private Action onFinished;
private float scale;
private RND winnerTitle;
private RND subtitle;
public OMB(string winnerName,string subtitleText,SKD game,ADD result,WJB layout){
this.winnerName = winnerName;
this.subtitleText = subtitleText;
this.game = game;
this.layout = layout;
// IB is treated as 1-based, so IB 3 reads entry 2 of both score lists. FB's total is reduced by
// one, while GB's is used unchanged.
int index = result.IB - 1;
int firstTotal = result.FB.DB - 1;
YCD score;
int secondTotal = result.GB.DB;
score = new YCD(firstTotal,result.FB.CB[index],secondTotal,result.GB.CB[index]);
this.sequence = new RMB(game,score,layout);
this.input = OD.DB<KV>();
}
private static RND CreateWinnerTitle(string name){
VYB font;
string format;
object[] args;
string text;
float maxWidth;
int width;
RND title;
font = XQ.AO.WN.VC;
format = "{0} wins!";
args = new object[1];
args[0] = name;
text = JK.BB(format,args);
maxWidth = WNF.OB - VG.BB(VG.BB(80f));
width = font.MC.WB(text);
// If the text is wider than the screen minus the margin, SC is used instead. When even SC is too
// wide, SC is kept.
if (width > maxWidth){
font = XQ.AO.WN.SC;
width = font.MC.WB(text);
if (width > maxWidth){
font = XQ.AO.WN.SC;
}
}
string key = "Title";
string titleText = text;
VYB titleFont = font;
YM anchor = YM.BB;
title = RND.LR(key,titleText,titleFont,null,null,3f,0f,anchor);
title.EM = WNF.OB / 2f;
title.FM = OG.BB(OG.BB(120f));
return title;
}
private static RND CreateSubtitle(string name){
string key = "Title2";
string text = "The " + name;
VYB font = XQ.AO.WN.ID;
RND label;
YM anchor = YM.BB;
label = RND.LR(key,text,font,null,null,3f,0f,anchor);
label.EM = WNF.OB / 2f;
return label;
}
/// <summary>
/// SB must have run first, because winnerTitle is faded here and the sequence needs its objects.
/// </summary>
public IEnumerator RB(Action onFinished){
this.onFinished = onFinished;
BD.YC.HB();
this.input.DB(this.Continue);
// The score reaches the game through LV before any animation starts.
this.sequence.UB();
RND title = this.winnerTitle;
float? fadeDuration = 0.6f;
ZJ.EB(title,1f,null,iTween.EaseType.linear,null,true,iTween.LoopType.none,null,fadeDuration);
yield return new WaitForSeconds(0.5f);
// The coroutine finishes only when RMB.SB has finished, which is when the continue button fades
// in.
yield return AK.AB(this.sequence.SB());
}
public void Dispose(){
// The flag makes a repeated Dispose do nothing.
if (this.disposed){
return;
}
this.disposed = true;
this.input.BB(this.Continue);
UJ.AB(this.sequence);
UJ.AB(this.winnerTitle);
UJ.AB(this.subtitle);
UJ.AB(this.continueButton);
}
public void SB(){
this.winnerTitle = OMB.CreateWinnerTitle(this.winnerName);
this.subtitle = OMB.CreateSubtitle(this.subtitleText);
// The full title scale is captured before the 0.75 shrink below, so that RMB.SB can grow the title
// back to it.
this.sequence.set_QB(this.winnerTitle.YL);
this.scale = this.game.JV();
QD ball = this.layout.GB(this.scale);
QD shadow = this.layout.IB();
this.winnerTitle.YL *= 0.75f;
this.continueButton = PCD.HU(this.Continue,null,null,0f);
this.sequence.set_LB(this.continueButton);
this.sequence.set_MB(this.scale);
this.sequence.set_NB(shadow);
this.sequence.set_OB(this.winnerTitle);
this.sequence.set_PB(this.subtitle);
this.sequence.set_RB(ball);
// Detaching the shadow from its parent stops it from following that transform. Its Y is set to
// 2.269, the same height the ball drops to in RMB.SB.
shadow.LL.transform.parent = null;
shadow.VL = LK.IB(shadow.VL,2.269f);
shadow.XL = LK.KB(LK.HB(shadow.XL.eulerAngles,0f));
// The shadow is hidden until LMB starts fading it in.
ZJ.VB(shadow,0f,false);
}
public IEnumerator TB(){
yield break;
}
private void Continue(){
BD.YC.HB();
this.input.CB(this.Continue);
// onFinished is the callback stored by RB. RB must therefore run before Continue, or the exit
// sequence ends by calling null.
AK.AB(this.sequence.TB(this.onFinished));
}
}
}
