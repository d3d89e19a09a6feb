/*
 * Runs a spin drill that follows the same prepare and preheat path as the other drills, but builds
 * its BTB with 7. Each net event newer than the last is judged by the absolute x spin: below 2 is
 * a miss, which plays fail and shows the next nudge, and anything else plays success and shows the
 * next praise. The drill ends on the third success or the sixth miss.
 */
using System;
using System.Collections;
using Core;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class EUB : ATB
  {
    private readonly string[] negativeStrings;
    
    private readonly string[] positiveStrings;
    
    private BTB spin;
    
    private int negativeCount;
    
    private int? lastEvent;
    
    private int positiveCount;
    
    public EUB(TSB model, Action ready) : base(model, ready)
    {
      negativeStrings = new[] {
        "more spin needed!",
        "a little more spin please!",
        "nearly!",
        "so close!",
        "one more try!"
      };
      
      positiveStrings = new[] {
        "nice spin!",
        "excellent!",
        JK.format("well done {0}!", JPB.Profile.Name)
      };
    }
    
    protected override void dispose(System.Action done)
    {
      stage.dispose();
      base.dispose(done);
    }
    
    protected override void onNetEvent(FJD net)
    {
      // A lifted comparison with a null lastEvent is false, so the first event passes. Later
      // events with an equal or lower id are dropped.
      if (net.eventId <= lastEvent) return;
      lastEvent = net.eventId;
      
      var amount = GK.abs(net.spin.x);
      
      if (amount < 2)
      {
        playFail();
        // The guard shows no text once all five nudges are used, but the count still rises.
        if (negativeCount < negativeStrings.Length) showDialogue(negativeStrings[negativeCount]);
        ++negativeCount;
      }
      else
      {
        playSuccess();
        if (positiveCount < positiveStrings.Length) showDialogue(positiveStrings[positiveCount]);
        ++positiveCount;
      }
      
      // Example: five misses show all five strings, then a sixth pushes negativeCount to 6, above
      // the length of 5, and ends the drill. Three successes end it as well.
      if (negativeCount <= negativeStrings.Length && positiveCount < 3) return;
      toTutorial();
    }
    
    protected override void prepare(System.Action done)
    {
      negativeCount = 0;
      positiveCount = 0;
      lastEvent = null;
      BD.Instance.startLights();
      ball.position = PTB.ballStart;
      playerEnd.position = PTB.playerStart;
      AK.start(preheat());
      done();
    }
    
    protected override void cleanup()
    {
      UJ.dispose(spin);
    }
    
    private IEnumerator preheat()
    {
      stage.wall.height = -0.2f;
      stage.wall.angle = 50f;
      stage.apply();
      yield return new WaitForSeconds(1.5f);
      BD.Instance.stopLights();
      stage.removeDemo();
      spin = new BTB(activeScenario, 7);
      startDrill();
    }
  }
}
