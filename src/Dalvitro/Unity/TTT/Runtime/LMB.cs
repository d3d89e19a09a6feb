/*
 * Makes a shadow track a falling ball. FB hooks Follow to the per-frame update and GB or Dispose
 * unhooks it; while hooked, the shadow fades in and narrows as the ball drops toward it.
 */
using System;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime {
public sealed class LMB : IDisposable {
private readonly float range;
private readonly ISceneNode shadow;
private readonly ISceneNode ball;
private readonly float start;
private Vector3 baseScale;
public LMB(ISceneNode shadow,ISceneNode ball){
this.shadow = shadow;
this.ball = ball;
this.start = ball.Y;
this.baseScale = shadow.LocalScale;
// The ball must start above the shadow, so that range is positive.
this.range = this.start - shadow.Y;
// The shadow starts hidden, which matches progress 0 in Follow.
SceneNodeTweens.SetAlpha(shadow,0f,false);
}
public void Dispose(){
RuntimeContext.Eventing.Update -= new Action(this.Follow);
}
public void FB(){
RuntimeContext.Eventing.Update += new Action(this.Follow);
}
public void GB(){
RuntimeContext.Eventing.Update -= new Action(this.Follow);
}
private void Follow(){
// Progress runs from 0 at the start height to 1 at shadow height. Halfway, progress 0.5 gives
// alpha 0.5^10 ≈ 0.001 and stretch 1.5. At landing, alpha is 1 and stretch is 1, so X and Z return
// to the base scale.
float progress = (this.start - this.ball.Y) / this.range;
float alpha = Numeric.Pow(progress,10f);
float stretch = 1f + (1f - progress);
SceneNodeTweens.SetAlpha(this.shadow,alpha,false);
this.shadow.LocalScale = new Vector3(stretch * this.baseScale.x,1f * this.baseScale.y,stretch * this.baseScale.z);
}
}
}
