/*
 * Drives a career event details screen: the constructor picks a details builder by the event's
 * runtime type and wires a session picker, IF or MF open the screen, KF opens the picker and LF
 * starts the event setup. Starting stores the game setup in KZC's static slots, and FinishSetup
 * clears them again, disposes the setup objects and calls onClosed. JF unhooks the back handler
 * and disposes RD, the setup screen and the picker.
 */
using Dalvitro.Unity.TTT.Multiplayer;
using System;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class LQE : ZZB<MQE>
  {
    private readonly FW background;
    private readonly SKC sessionPicker;
    private readonly KBC careerEvent;
    private readonly JOC navigation;
    private readonly Action onClosed;
    private BDC gameSetup;
    private WQB setupScreen;
    private XID.UID fade;
    private QQE details;

    public LQE(Action onClosed, FW background, KBC careerEvent, JOC navigation, LXE layout)
      : base(false)
    {
      this.onClosed = onClosed;
      this.background = background;
      this.careerEvent = careerEvent;
      this.navigation = navigation;
      this.background.PB(OnBack);
      // Only the four listed event types produce details; any other type leaves HF null.
      if (careerEvent is WBC)
      {
        HF = SQE.XB((WBC)careerEvent, layout);
      }
      else if (careerEvent is XBC)
      {
        HF = ZQE.XB((XBC)careerEvent, layout);
      }
      else if (careerEvent is YBC)
      {
        HF = BRE.XB((YBC)careerEvent, layout);
      }
      else if (careerEvent is BCC)
      {
        HF = DRE.XB((BCC)careerEvent, layout);
      }
      // Show hands done to RD.AP, while hide first logs the screen, then hands done to RD.MS and
      // calls background.QB with 0.2.
      Action<Action> show = delegate (Action done)
      {
        base.RD.AP(done);
        this.background.OB(null);
      };
      Action<Action> hide = delegate (Action done)
      {
        LogScreen();
        base.RD.MS(done);
        this.background.QB(0.2f);
      };
      sessionPicker = new SKC(show, hide, SelectSession);
    }

    public QQE HF
    {
      get { return details; }
      private set { details = value; }
    }

    private static void PrepareResume()
    {
      MNC.HB(KB.NB);
      ZC.WC.IB();
    }

    public void IF()
    {
      LogScreen();
      background.NB(0.35f, 0.35f, 0.3f, 0f);
      fade = XID.AB(0f, 0.4f, 0.6f, null, 0f, null, null);
      SelectLastCompletedSession();
    }

    public void JF()
    {
      if (background != null)
      {
        background.MB(OnBack);
      }
      IJ.AB(RD);
      IJ.AB(setupScreen);
      IJ.AB(sessionPicker);
    }

    public void KF()
    {
      ShowSessions();
    }

    public void LF()
    {
      StartEvent();
    }

    public void MF()
    {
      LogScreen();
      background.NB(0.35f, 0.35f, 0.3f, 0f);
      SelectLastCompletedSession();
      PrepareResume();
    }

    private void OnBack()
    {
      ZC.WC.HB();
      background.JB();
      fade.CB(0.3f, 0.4f);
      base.RD.AP(onClosed);
    }

    private void ShowSessions()
    {
      ZC.WC.HB();
      sessionPicker.EB(((JJB)UQB.QB).TB, null);
    }

    private void OnSetupClosed()
    {
      fade.CB(0.3f, 0.4f);
      KC.EB(setupScreen.OB).GB(FinishSetup).FB(null);
    }

    private void StartEvent()
    {
      ZC.WC.HB();
      gameSetup = careerEvent.VB();
      KZC.CB = gameSetup;
      KZC.DB = new RKB(careerEvent.BC);
      setupScreen = gameSetup.HC(OnSetupClosed);
      // The steps run in chain order: setupScreen.PB, then HideForSetup, then setupScreen.NB.
      KC.EB(setupScreen.PB).GB(HideForSetup).GB(setupScreen.NB).FB(null);
    }

    private void SelectLastCompletedSession()
    {
      // Scans from the last index down, so the highest flagged session wins. With LB of 4 and
      // sessions 0 and 1 flagged, indices 3 and 2 fail and TB becomes 1. If none is flagged, TB
      // keeps its value.
      for (int i = UNC.LB - 1; i >= 0; i--)
      {
        if (UQB.QB.VB[i].FD)
        {
          ((JJB)UQB.QB).TB = i;
          break;
        }
      }
    }

    private void LogScreen()
    {
      HJB.EB("Career Event Details: " + careerEvent.CC);
    }

    private static void SelectSession(int index)
    {
      ((JJB)UQB.QB).TB = index;
    }

    private void FinishSetup()
    {
      // Nulling the KZC slots after disposal keeps the static setup from StartEvent from outliving
      // this screen's setup.
      IJ.AB(setupScreen);
      IJ.AB(gameSetup);
      KZC.CB = null;
      KZC.DB = null;
      background.QB();
      navigation.KB();
      onClosed();
    }

    private void HideForSetup(Action done)
    {
      setupScreen.QB();
      background.OB(null);
      base.RD.ZP(done);
      navigation.LB();
    }
  }
}
