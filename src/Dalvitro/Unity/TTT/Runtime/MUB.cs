/*
 * Runs a bounce drill. setup creates a hidden hit area, waits 0.5 s, stops the lights, builds the
 * WUB target and hooks onAttempt before starting the drill. KUB judges each attempt from net (hit)
 * and out (other) events. Three judged successes lead to the tutorial. Faults show up to three
 * messages, and the fourth fault goes to the back board. After each attempt the tracker is cleared
 * and the hit area is hidden later.
 */
using System;
using System.Collections;
using Core;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Serializer.ClientMessages.Training;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class MUB : ATB
  {
    private readonly string[] negativeStrings;
    
    private readonly string[] positiveStrings;
    
    private readonly TG resetTimer;
    
    private readonly KUB bounceTracker;
    
    private IJD hitArea;
    
    private WUB target;
    
    private int negativeCount;
    
    private int positiveCount;

    public MUB(TSB model, Action ready) : base(model, ready) {
      bounceTracker = new KUB();
      resetTimer = new TG();
      negativeStrings = new[] { "try again!", "what was that!?", "one more try!" };
      positiveStrings = new[] { "lovely stuff!", "show me one more!", JK.format("well done {0}!", JPB.Profile.Name) };
    }

    protected override void onFault(FJD net)
    {
      base.onFault(net);
      // On the fourth fault negativeCount is already 3, so the drill leaves for the back board
      // without counting again.
      if (negativeCount < negativeStrings.Length) showDialogue(negativeStrings[negativeCount]);
      else { toBackBoard(); return; }
      ++negativeCount;
    }

    protected override void onNetEvent(FJD net)
    {
      net.consume();
      // Result is read before registerHit so a success that is already true is not played again.
      var wasGood = bounceTracker.Result == true;
      bounceTracker.registerHit();
      
      var hitResult = bounceTracker.Result;
      // Success is counted only when registerHit turns Result true, so once per attempt.
      if (!wasGood && hitResult.HasValue && bounceTracker.Result.Value)
      {
        playSuccess();
        if (positiveCount < positiveStrings.Length) showDialogue(positiveStrings[positiveCount]);
        ++positiveCount;
      }
      
      if (positiveCount < 3) return;
      toTutorial();
    }

    protected override void onOutEvent(FJD net)
    {
      net.consume();
      bounceTracker.registerOther();
      
      // A null result means only one non-hit contact has happened, so nothing is played yet.
      var missResult = bounceTracker.Result;
      if (missResult == null) return;
      if (missResult.Value == false)
      {
        playFail();
      }
    }

    protected override void prepare(System.Action done)
    {
      negativeCount = 0;
      positiveCount = 0;
      ball.position = PTB.ballStart;
      playerEnd.position = PTB.playerStart;
      AK.start(setup());
      done();
    }

    protected override void cleanup()
    {
      UJ.dispose(resetTimer);
      UJ.dispose(target);
      UJ.dispose(hitArea);
    }
    
    private IEnumerator setup()
    {
      hitArea = new IJD(IJD.GJD.Standard, null, null, new Vector3(0, 3.5f, -5f), false, null, false);
      hitArea.hide(0f);
      yield return new WaitForSeconds(0.5f);
      BD.Instance.stopLights();
      target = new WUB(activeScenario, hitArea, false, ATB.netListener);
      target.completed += onAttempt;
      startDrill();
    }

    /// <summary>
    /// Clears the tracker for the next attempt and hands hideHitArea and 1.5 to resetTimer.DB.
    /// </summary>
    private void onAttempt()
    {
      bounceTracker.reset();
      resetTimer.DB(1.5f, hideHitArea);
    }
    
    private void hideHitArea()
    {
      // If the hit area is already hidden, the target is left as it is.
      if (!hitArea.isVisible) return;
      hitArea.hide(0f);
      target.reset();
    }
    
    /// <summary>
    /// Counts contacts within one attempt. Result stays null until a judgment is made. Example: hit
    /// then hit gives count 1 and false, then count 2 and true. Hit then other gives count 2 and
    /// false. Other then hit gives count 1 with null, then count 2 and true.
    /// </summary>
    private sealed class KUB
    {
      private int count;

      public bool? Result { get; private set; }
      
      public void registerHit()
      {
        if (Result == true) return;
        // The first hit sets Result to false (count 1), which the second hit can turn to true.
        Result = ++count == 2;
      }

      public void registerOther()
      {
        ++count;
        if (count == 1) return;
        Result = false;
      }
      
      public void reset()
      {
        count = 0;
        Result = null;
      }
    }
  }
}
