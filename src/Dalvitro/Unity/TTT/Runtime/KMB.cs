/*
 * Shows a "ServeIndicator" sprite built from the skin's VB material. BB plays Appear, then
 * Disappear, which disposes the sprite when it ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
namespace Dalvitro.Unity.TTT.Runtime {
public sealed class KMB : IDisposable {
private readonly YL indicator;
public KMB(SM skin){
string name = "ServeIndicator";
// X is half of WNF.OB, which centres the sprite horizontally.
QG position = new QG(WNF.OB / 2f,OG.BB(OG.BB(180f)));
Material material = skin.VB;
YM anchor = YM.BB;
float scale = 1f;
float rotation = 0f;
this.indicator = YL.LR(material,PR.EB,null,name,position,null,scale,null,rotation,anchor,1f);
}
public void BB(){
// Appear receives a callback that it invokes after its 0.3 s wait. The chain then moves on through
// HB(1f) to Disappear.
MC.AB(new Func<Action,IEnumerator>(this.Appear)).HB(1f).DB(new Func<IEnumerator>(this.Disappear)).FB(null);
}
public void Dispose(){
UJ.AB(indicator);
}
private IEnumerator Appear(Action onShown){
float duration = 0.3f;
YL target = this.indicator;
// The fade lasts 0.4 s, 0.1 s longer than the wait below, so onShown runs while the alpha is still
// rising.
float? fadeDuration = duration + 0.1f;
ZJ.EB(target,1f,null,iTween.EaseType.linear,null,true,iTween.LoopType.none,null,fadeDuration);
ZJ.KB(this.indicator,VG.BB(VG.BB(-150f)),null,duration,iTween.EaseType.linear,null);
ES.MB.GC().WB(0f);
yield return new WaitForSeconds(duration);
onShown();
}
private IEnumerator Disappear(){
float duration = 0.4f;
YL target = this.indicator;
float? fadeDuration = duration;
ZJ.EB(target,0f,null,iTween.EaseType.linear,null,true,iTween.LoopType.none,null,fadeDuration);
JI.NB(this.indicator,null,iTween.EaseType.linear,duration);
ES.MB.HC().WB(0f);
yield return new WaitForSeconds(duration);
Dispose();
}
}
}
