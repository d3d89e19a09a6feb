/*
 * Runs the camera and label choreography for OMB's winner screen. The setters supply the continue
 * button, scale, shadow, title, subtitle, full title scale and ball, and all of these must be set
 * before SB. SB moves the camera and its look target, slides and grows the title, drops the ball
 * while LMB drives its shadow, places the subtitle and finally shows the button. TB slides the
 * labels away, hides effects and calls onDone.
 */
using Dalvitro.Isolation;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime {
public sealed class RMB : IDisposable {
private readonly YCD score;
private readonly SKD game;
private readonly WJB layout;
private LMB shadowFollower;
private PCD continueButton;
private float scale;
private QD shadow;
private TD title;
private TD subtitle;
private Vector3 titleScale;
private QD ball;
public RMB(SKD game,YCD score,WJB layout){
this.game = game;
this.score = score;
this.layout = layout;
}
public PCD get_LB(){
return this.continueButton;
}
public void set_LB(PCD value){
this.continueButton = value;
}
public float get_MB(){
return this.scale;
}
public void set_MB(float value){
this.scale = value;
}
public QD get_NB(){
return this.shadow;
}
public void set_NB(QD value){
this.shadow = value;
}
public TD get_OB(){
return this.title;
}
public void set_OB(TD value){
this.title = value;
}
public TD get_PB(){
return this.subtitle;
}
public void set_PB(TD value){
this.subtitle = value;
}
public Vector3 get_QB(){
return this.titleScale;
}
public void set_QB(Vector3 value){
this.titleScale = value;
}
public QD get_RB(){
return this.ball;
}
public void set_RB(QD value){
this.ball = value;
}
public IEnumerator SB(){
// The follower is created before the drop, so its start height is the ball's raised position.
this.shadowFollower = new LMB(this.get_NB(),this.get_RB());
VMD camera = LLD.HLD.EB;
QD cameraTarget = LLD.HLD.HB;
float scale = this.get_MB();
float duration = 0.8f;
float delay = 0.4f;
WG titleOffset = WG.BB(GN.KB(4,20));
QD lookTarget = cameraTarget;
float? lookDuration = duration;
// Only X scales with the table scale; Y and Z are fixed. The camera's Z becomes -0.75 at the line
// below that negates it.
float lookX = 5.176f * scale;
float lookY = 2.709f;
float lookZ = 0.079f;
float? lookXValue = lookX;
float? lookYValue = lookY;
float? lookZValue = lookZ;
Vector3 lookPosition = new Vector3(lookXValue.Value,lookYValue.Value,lookZValue.Value);
ZJ.JB(lookTarget,null,iTween.EaseType.easeInOutQuad,null,null,lookPosition,lookDuration,null,null,null,null,iTween.LoopType.none,null,null);
VMD cameraRig = camera;
float? cameraDuration = duration;
float cameraX = 2.525f * scale;
float cameraY = 3.286f;
float cameraZ = 0.75f;
float? cameraXValue = cameraX;
float? cameraYValue = cameraY;
float? cameraZValue = -cameraZ;
Vector3 cameraPosition = new Vector3(cameraXValue.Value,cameraYValue.Value,cameraZValue.Value);
ZJ.JB(cameraRig,null,iTween.EaseType.easeInOutQuad,null,null,cameraPosition,cameraDuration,null,null,null,null,iTween.LoopType.none,null,null);
TD movingTitle = this.get_OB();
float? titleDuration = duration;
float? titleY = OG.BB(OG.BB(50f));
JI.QB(movingTitle,null,iTween.EaseType.linear,null,null,titleDuration,null,titleY,null,iTween.LoopType.none,null,null);
TD scalingTitle = this.get_OB();
float? scaleDuration = duration;
ZJ.UB(scalingTitle,null,this.get_QB(),scaleDuration,iTween.EaseType.linear,null);
// 0.8 × 0.7 gives 0.56, which is passed as the first argument alongside 0.2.
YED.get_XC().TC(duration * 0.7f,0.2f);
yield return new WaitForSeconds(delay);
QD view = YED.get_AD();
float? panDuration = delay;
float? panX = 1f * -scale;
// The view pans its X to -scale over the 0.4 s delay.
ZJ.JB(view,null,iTween.EaseType.linear,null,null,null,panDuration,panX,null,null,null,iTween.LoopType.none,null,null);
yield return new WaitForSeconds(0.8f);
QD droppingBall = this.get_RB();
float? dropDuration = 1.3f;
float? dropY = 2.269f;
// The ball bounces down to Y 2.269 over 1.3 s. StopFollowing is the completion callback, so the
// shadow stops updating once the ball lands. The following line starts tracking for the fall.
ZJ.JB(droppingBall,null,iTween.EaseType.easeOutBounce,null,null,null,dropDuration,null,dropY,null,null,iTween.LoopType.none,this.StopFollowing,null);
this.shadowFollower.FB();
QD settleTarget = cameraTarget;
float? settleDuration = duration;
Vector3 settlePosition = this.layout.JB(scale);
ZJ.JB(settleTarget,null,iTween.EaseType.easeInOutQuad,null,null,settlePosition,settleDuration,null,null,null,null,iTween.LoopType.none,null,null);
VMD settleCamera = camera;
float? settleCameraDuration = duration;
Vector3 settleCameraPosition = this.layout.HB(scale);
ZJ.JB(settleCamera,null,iTween.EaseType.easeInOutQuad,null,null,settleCameraPosition,settleCameraDuration,null,null,null,null,iTween.LoopType.none,null,null);
// The title slides to the titleOffset computed at the start.
JI.QB(this.get_OB(),null,iTween.EaseType.linear,null,null,duration,null,WG.BB(titleOffset),null,iTween.LoopType.none,null,null);
yield return new WaitForSeconds(0.1f);
this.game.KV(scale);
// The subtitle is optional. It is placed below the title's target Y by the title bounds' CB plus a
// jitter, then fades in after 0.3 s.
if (this.get_PB() != null){
WG jitter = WG.BB(GN.KB(-10,4));
TD subtitleLabel = this.get_PB();
float titlePosition = WG.BB(titleOffset);
YK titleBounds = this.get_OB().UM;
subtitleLabel.FM = titlePosition + titleBounds.CB + WG.BB(jitter);
TD fadingSubtitle = this.get_PB();
float? fadeDelay = 0.3f;
float? fadeDuration = 0.5f;
ZJ.EB(fadingSubtitle,1f,fadeDelay,iTween.EaseType.linear,null,true,iTween.LoopType.none,null,fadeDuration);
}
// Waits total 0.4 + 0.8 + 0.1 + 0.8 = 2.1 s before the button fades in over 0.4 s.
yield return new WaitForSeconds(duration);
ES effects = LLD.HLD.FB;
float? effectsFade = 0.1f;
effects.MW(null,effectsFade);
BD.YC.IB();
this.get_LB().XO(0f,0.4f,null);
}
/// <summary>
/// The title slides to -WNF.OB and the subtitle moves one screen width the other way, both over 0.5
/// s. Effects are hidden, and onDone runs 1 s after the call.
/// </summary>
public IEnumerator TB(Action onDone){
this.get_LB().ZO(0f,0.4f);
JI.QB(this.get_OB(),null,iTween.EaseType.easeInQuad,null,null,0.5f,-WNF.OB,null,null,iTween.LoopType.none,null,null);
if (this.get_PB() != null){
JI.QB(this.get_PB(),null,iTween.EaseType.easeInQuad,null,null,0.5f,this.get_PB().EM + WNF.OB,null,null,iTween.LoopType.none,null,null);
}
yield return new WaitForSeconds(0.5f);
LLD.HLD.FB.OW();
YED.get_XC().TC(2f,1f);
yield return new WaitForSeconds(0.5f);
onDone();
}
/// <summary>
/// Only the shadow follower is owned here; OMB disposes the labels, button and this sequence.
/// </summary>
public void Dispose(){
UJ.AB(this.shadowFollower);
}
public void UB(){
this.game.LV(this.score);
}
private void StopFollowing(){
this.shadowFollower.GB();
}
}
}
