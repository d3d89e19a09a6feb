/*
 * Runs a hit drill: prepare resets state, lights and positions and starts preheat, which sets the
 * wall, waits 1.5 s, removes the demo, creates the BTB with the shared net listener and starts the
 * drill. Each net event with a new eventId shows the next compliment and plays success. A repeated
 * id plays fail. After three distinct events the drill moves on to the tutorial.
 */
using System;
using System.Collections;
using Core;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class CUB : ATB
  {
    private readonly string[] compliments;
    
    private BTB forwardPlay;
    
    private int complimentCount;
    
    private int? lastEvent;
    
    public CUB(TSB model, Action ready) : base(model, ready)
    {
      compliments = new[] {
        "impressive!",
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
      // lastEvent starts null and int == null is false, so the first event always counts.
      if (net.eventId == lastEvent)
      {
        playFail();
        return;
      }
      
      lastEvent = net.eventId;
      // On the first three distinct events complimentCount is 0, 1 and 2, matching the three
      // compliments.
      showDialogue(compliments[complimentCount]);
      playSuccess();

      if (++complimentCount < 3) return;
      toTutorial();
    }
    
    protected override void prepare(System.Action done)
    {
      // Reset here, not in the constructor, so a re-run starts again from the first compliment.
      complimentCount = 0;
      lastEvent = null;
      BD.Instance.startLights();
      ball.position = PTB.ballStart;
      playerEnd.position = PTB.playerStart;
      AK.start(preheat());
      done();
    }
    
    protected override void cleanup()
    {
      UJ.dispose(forwardPlay);
    }
    
    private IEnumerator preheat()
    {
      stage.wall.height = -0.2f;
      stage.wall.angle = 50f;
      stage.apply();
      yield return new WaitForSeconds(1.5f);
      BD.Instance.stopLights();
      stage.removeDemo();
      
      forwardPlay = new BTB(activeScenario, ATB.netListener);
      
      startDrill();
    }
  }
}
