/*
 * Intro screen for a side-spin serve, built like the other serve intro: a three-line quoted
 * description, prepare runs introduce with done, and dispose and cleanup release the preview.
 */
using System;
using Core;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class NUB : ATB
  {
    public NUB(TSB model, Action ready, Action practice, Action move) 
      : base(model, ready, practice, move) => description = new[] {
      "\"This serve can be fast with loads of",
      "side spin. Double-tap below the table",
      "to toss, then swipe upwards as it falls.\""
    };
      
    protected override void dispose(Action done) => preview.dispose(done);
    
    protected override void prepare(Action done) => AK.start(introduce(done));

    protected override void cleanup() => UJ.dispose(preview);
  }
}
