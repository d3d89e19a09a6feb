/*
 * Plays a scripted demo with no user scoring and passes no ready callback to the base. prepare
 * places the ball and player, builds the rail and the sonic wave tied to it, and starts runDemo.
 * That routine knocks at x = -1, fades, knocks at x = 1, double-taps, fades again and goes to the
 * back board.
 */
using System;
using System.Collections;
using Core;
using Core.Extensions;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Serializer.ClientMessages.Training;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class JUB : ATB
  {
    private IJD lineIndicator;
    
    private RSB directionLine;
    
    private PSB sonicWave;
    
    public JUB(TSB model) : base(model, null) { }

    /// <summary>
    /// Fades the indicator, turns its motion off, and sets the motion target 23% of the way from
    /// its current position toward (direction, 2.498, -2.8).
    /// </summary>
    private static void releaseIndicator(QD indicator, float direction)
    {
      ES.Instance.animator(indicator).fade(0f);
      indicator.motion.enabled = false;
      indicator.motion.target = XK.lerp(indicator.position, new Vector3(direction, 2.498f, -2.8f), 0.23f);
    }
    
    protected override void prepare(Action done)
    {
      bump();
      ball.position = PTB.ballStart;
      playerEnd.position = PTB.playerStart;
      directionLine = ATB.createRail(new Vector3(0, 3.35f, -6.215f));
      sonicWave = ATB.createSonicWave(environment, ball, directionLine);
      AK.start(runDemo());
      done();
    }
    
    protected override void cleanup()
    {
      UJ.dispose(sonicWave);
      UJ.dispose(directionLine);
      // Disposes whichever indicator the demo left alive if it stopped partway.
      UJ.dispose(lineIndicator);
    }
    
    /// <summary>
    /// The 0.7 s wait lets the hide play out before the indicator is disposed. The next knock then
    /// assigns a fresh one.
    /// </summary>
    private IEnumerator fadeIndicator()
    {
      sonicWave.hide();
      yield return new WaitForSeconds(0.7f);
      UJ.dispose(lineIndicator);
    }
    
    private IEnumerator runDemo()
    {
      startDemo();
      yield return AK.start(knock(-1));
      yield return AK.start(fadeIndicator());
      
      yield return AK.start(knock(1));

      doubleTap();
      yield return AK.start(fadeIndicator());
      
      toBackBoard();
    }

    /// <summary>
    /// One knock lasts 0.6 + 0.8 + 0.25 + 0.9 = 2.55 s. It centres the rail at xPosition, grows a
    /// new indicator from scale 0.35 to 1 with a wave pulse, slides the rail to z = -4 over 0.6 s,
    /// and then releases the indicator.
    /// </summary>
    private IEnumerator knock(float xPosition)
    {
        directionLine.center = new Vector3(xPosition, 3.35f, -6.215f);
        sonicWave.show();
        lineIndicator = new IJD(IJD.GJD.Standard, null, null, new Vector3(xPosition, 3.5f, -5f), false, null, false);
        ZJ.scaleTo(lineIndicator, 0.35f, false);
        lineIndicator.motion.enabled = true;
        lineIndicator.show(0f);
        yield return new WaitForSeconds(0.6f);
        ZJ.scaleTo(lineIndicator, 1, false);
        sonicWave.pulse();
        yield return new WaitForSeconds(0.8f);
        directionLine.moveTo(0.6f, new Vector3(xPosition, 3.35f, -4f), iTween.EaseType.easeInOutQuad, null);
        yield return new WaitForSeconds(0.25f);
        releaseIndicator(lineIndicator, xPosition);
        yield return new WaitForSeconds(0.9f);
    }
  }
}
