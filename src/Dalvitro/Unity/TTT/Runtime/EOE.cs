/*
 * Base session that links an archive to two HEB states and a set of session services. The
 * constructor creates the subscription set first, because assigning OB immediately subscribes
 * OnArchivedEvent into it. ZC.YC source events are wrapped as GTE and written to the archive, and
 * GTE events read back from it copy their PF into RB.SB. The archive is also seeded with a GTE
 * built from the ball state's SB. TB tears all of this down.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using Dalvitro.Unity.TTT.Runtime.UI;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
  public abstract class EOE : PHB
  {
    private readonly TC subscriptions;
    private    XIB archive;
    private    PFB version;
    private    OFB logs;
    private    CGB download;
    /// <summary>
    /// Static, so a single slot is shared by every session instance; derived factories assign it
    /// and TB clears it.
    /// </summary>
    private static PHB active;
    private    OHB jitter;
    private    HEB ball;
    private    HEB cueBall;
    private    XZ  recorder;

    protected EOE(XIB ubcArchive, HEB ballState, HEB cueBallState, OFB sessionLogs, Version assemblyVersion)
    {
      subscriptions = new TC();
      KB = new PGE(assemblyVersion);
      OB = ubcArchive;
      QB = ballState;
      RB = cueBallState;
      LB = sessionLogs;
      PB = new GNQ(subscriptions, ubcArchive, 30, 3f);
      ZC.YC.WC((Action<CS>) OnSourceEvent, subscriptions);
      ubcArchive.OC(new GTE(ballState.SB));
      SB = MD.DB<ZZ>().AB(ubcArchive, sessionLogs);
    }

    public PFB KB
    {
      get => version;
      private set => version = value;
    }

    public OFB LB
    {
      get => logs;
      private set => logs = value;
    }

    public CGB MB
    {
      get => download;
      private set => download = value;
    }

    public bool NB => MB != null;

    public static PHB VB
    {
      get => active;
      protected set => active = value;
    }

    /// <summary>
    /// True only when an active session exists and a download has been attached to it through UB.
    /// </summary>
    public static bool WB => VB != null && VB.NB;

    public XIB OB
    {
      get => archive;
      private set
      {
        archive = value;
        SubscribeToArchive();
      }
    }

    public OHB PB
    {
      get => jitter;
      private set => jitter = value;
    }

    public HEB QB
    {
      get => ball;
      protected set => ball = value;
    }

    public HEB RB
    {
      get => cueBall;
      private set => cueBall = value;
    }

    public XZ SB
    {
      get => this.recorder;
      private set => this.recorder = value;
    }

    public void TB()
    {
      FL.IB("**** **** ***** Session.Close *****  **** ****");
      // Subscriptions go first so no handler runs while the archive is being disposed; setting OB
      // to null afterwards does not resubscribe, because SubscribeToArchive returns on null.
      subscriptions.Dispose();
      IJ.AB((IDisposable)MB);
      MB = null;
      IJ.AB((IDisposable)OB);
      OB = null;
      VB = null;
    }

    public void UB(CGB ubcDownload)
    {
      MB = ubcDownload;
    }

    private void OnSourceEvent(CS e)
    {
      if(OB == null)
        return;
      OB.OC(new GTE(e.XB));
    }

    private void OnArchivedEvent(GTE e)
    {
      if(RB == null)
        return;
      RB.SB = e.PF;
    }

    private void SubscribeToArchive()
    {
      if(archive == null)
        return;
      archive.QC<GTE>(OnArchivedEvent, subscriptions);
    }
  }
}
