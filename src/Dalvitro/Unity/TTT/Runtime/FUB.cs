/*
 * Serve intro screen: the constructor sets a three-line quoted description, prepare runs the base
 * introduce coroutine with done, and dispose and cleanup release the preview.
 */
using System;
using Core;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class FUB : ATB
  {
    public FUB(TSB model, Action ready, Action practice, Action move) 
      : base(model, ready, practice, move) => description = new[] {
      "\"To serve safely, position your bat",
      "below the table and stroke upwards",
      "through the ball.\""
    };
    
    protected override void dispose(Action done) => preview.dispose(done);
    
    protected override void prepare(Action done) => AK.start(introduce(done));

    protected override void cleanup() => UJ.dispose(preview);
  }
}
