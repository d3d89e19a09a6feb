/*
 * Session plumbing around the EOE base. FOE and GOE are factories that build a session and publish
 * it as the one static active session. HOE describes a discovered session, and KOE keeps a list of
 * them, dropping entries that have not been seen recently. LOE queues values and replays them on
 * the ZC.YC.JC callback; MOE and NOE use it to re-raise events from JFG and LFG there. The
 * remaining types convert data between formats, draw debug and contact overlays, move a ball from
 * archived OSE frames through a swappable state object, and switch clock synchronisation on SSE
 * frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class FOE: EOE, QHB, PHB
  {
    private FOE(XIB ubcArchive, WNE jitteringAlgorithm, DOE sessionSettings, OFB sessionLogs, Version assemblyVersion): base(ubcArchive, jitteringAlgorithm, sessionSettings, sessionLogs, assemblyVersion) { }

    /// <summary>
    /// Builds the session and stores it in the shared static slot, replacing whatever session was
    /// there, then returns it.
    /// </summary>
    public static QHB AC( XIB ubcArchive, DOE sessionSettings, OFB sessionLogs, Version assemblyVersion )
    {
      var jitteringAlgorithm = new WNE();

      var setttings = sessionSettings;

      var session = new FOE(ubcArchive, jitteringAlgorithm, setttings, sessionLogs, assemblyVersion);

      VB = session;

      return session;
    }

    [WBG]
    public new static QHB VB
    {
      get => (QHB)EOE.VB;
      private set => EOE.VB = value;
    }

    /// <summary>
    /// The explicit cast throws at run time if the stored HEB is not a KHB.
    /// </summary>
    public new KHB QB
    {
      get => (KHB)base.QB;
      private set => base.QB = value;
    }
  }

  public sealed class GOE: EOE, RHB, PHB
  {
    private GOE(XIB ubcArchive, XNE jitteringAlgorithm, DOE sessionSettings, OFB sessionLogs, Version assemblyVersion): base(ubcArchive, jitteringAlgorithm, sessionSettings, sessionLogs, assemblyVersion) { }

    /// <summary>
    /// Same sequence as FOE.AC, but it uses XNE and publishes a GOE into the same shared slot.
    /// </summary>
    public static RHB AC( XIB ubcArchive, DOE sessionSettings, OFB sessionLogs, Version assemblyVersion )
    {
      var jitteringAlgorithm = new XNE();

      var setttings = sessionSettings;

      var session = new GOE(ubcArchive, jitteringAlgorithm, setttings, sessionLogs, assemblyVersion);

      VB = session;

      return session;
    }

    [WBG]
    public new static RHB VB
    {
      get => (RHB)EOE.VB;
      private set => EOE.VB = value;
    }

    public new LHB QB
    {
      get => (LHB)base.QB;
      private set => base.QB = value;
    }
  }

  public sealed class HOE: IEquatable<HOE>
  {
    /// <summary>
    /// A table validation value rejected by LQ.JN.FB.LB is replaced with QVB.FB. IB starts equal to
    /// the start time and is later moved forward by KOE.
    /// </summary>
    public HOE(string sessionID, IPEndPoint address, string tableValidation, DateTime sessionStartTime)
    {
      if(!LQ.JN.FB.LB(tableValidation))
        tableValidation = QVB.FB;

      HB = sessionID;
      GB = address;
      JB = tableValidation;
      FB = sessionStartTime;
      IB = sessionStartTime;
    }

    public DateTime FB { get; private set; }

    public IPEndPoint GB { get; private set; }

    public string HB { get; private set; }

    /// <summary>
    /// Last-seen time. KOE.FB refreshes it and KOE.RemoveExpired compares it with the current time.
    /// </summary>
    public DateTime IB { get; set; }

    public string JB { get; private set; }

    /// <summary>
    /// Identity is the session ID alone, so two entries with the same HB but different endpoints,
    /// validation or times count as equal.
    /// </summary>
    public bool Equals(HOE other)
    {
      if(ReferenceEquals(null, other))
        return false;

      if(ReferenceEquals(this, other))
        return true;

      return string.Equals(HB, other.HB);
    }

    public override bool Equals(object obj)
    {
      if(ReferenceEquals(null, obj))
        return false;

      if(ReferenceEquals(this, obj))
        return true;

      if(obj.GetType() != GetType()) 
        return false;

      return Equals((HOE) obj);
    }

    /// <summary>
    /// A null ID hashes to 0, which stays consistent with Equals because string.Equals treats two
    /// nulls as equal.
    /// </summary>
    public override int GetHashCode()
    {
      if(HB == null)
        return 0;

      return HB.GetHashCode();
    }
  }

  public sealed class KOE: IDisposable
  {
    private readonly Action<HOE[]> onUpdate;
    private readonly IList<HOE>    sessions;

    private readonly float updateRate;
    private readonly LG    timer;

    /// <summary>
    /// Schedules the first expiry pass after updateRate. RemoveExpired schedules the next one each
    /// time it runs, so passes repeat until Dispose stops the timer.
    /// </summary>
    public KOE(float updateRate, Action<HOE[]> onUpdateHandler)
    {
      this.updateRate = updateRate;
      onUpdate = onUpdateHandler;
      sessions = new List<HOE>(5);
      timer = new LG();
      timer.DB(updateRate, RemoveExpired);
    }

    /// <summary>
    /// Returns the first entry whose HB matches, or null.
    /// </summary>
    public HOE this[string id] => sessions.FirstOrDefault(e => e.HB == id);

    /// <summary>
    /// A new session is appended and onUpdate receives a snapshot array. A known one only has IB
    /// refreshed, without a callback.
    /// </summary>
    public void FB(HOE fetched)
    {
      HOE current = sessions.FirstOrDefault(e => e.Equals(fetched));

      if(current == null)
      {
        sessions.Add(fetched);
        onUpdate(sessions.ToArray());
      }
      else
      {
        current.IB = VFG.AB;
      }
    }

    public void Dispose()
    {
      timer.Dispose();
    }

    private void RemoveExpired()
    {
      var now     = VFG.AB;
      var updated = false;

      // Walking backwards keeps RemoveAt from shifting entries that have not been checked yet.
      for(int i = sessions.Count - 1; i >= 0; i--)
      {
        double time = (now - sessions[i].IB).TotalMilliseconds;

        // Example: last seen at 12.000 s and now at 12.600 s gives 600 ms, so the entry is
        // removed; exactly 500 ms is kept.
        if(time > 500)
        {
          sessions.RemoveAt(i);
          updated = true;
        }
      }

      // Listeners hear about expiry only when at least one entry was actually removed.
      if(updated)
        onUpdate(sessions.ToArray());

      timer.DB(updateRate, RemoveExpired);
    }
  }

  /// <summary>
  /// Queues values from any caller through EB and hands them to DB subscribers during ZC.YC.JC. The
  /// handler starts as the no-op Ignore, so invoking it is valid even with no subscribers.
  /// </summary>
  public sealed class LOE<A>: IDisposable
	{
    private readonly ODG<A> queue;
    private          Action<A> handler = Ignore;
    
		public event Action<A> DB
    {
      add => handler = (Action<A>)Delegate.Combine(handler, value);
      remove => handler = (Action<A>)Delegate.Remove(handler, value);
    }

    public LOE()
    {
      queue = new ODG<A>();

      // Dispose must be called to unhook Flush; otherwise ZC.YC keeps calling it.
      ZC.YC.JC += Flush;
    }

    public void Dispose()
    {
      ZC.YC.JC -= Flush;
    }

    public void EB(A argument)
    {
      queue.EB(argument);
    }

    private void Flush()
    {
      // The handler is invoked once for each value in the batch returned by queue.FB, in the order
      // given.
      var arguments = queue.FB();

      foreach(var argument in arguments)
        handler(argument);
    }

    private static void Ignore( A _ ) { }
  }

  /// <summary>
  /// Re-raises JFG's NDG events through LB, but only when LOE flushes on ZC.YC.JC rather than at
  /// the moment JFG raises them.
  /// </summary>
  public sealed class MOE : IFG, IDisposable
  {
    private readonly IFG          inner;
    private readonly LOE<NDG> dispatcher;
    private          Action<NDG>  handler = Ignore;
    
    public event Action<NDG> LB
    {
      add => handler = (Action<NDG>)Delegate.Combine(handler, value);
      remove => handler = (Action<NDG>)Delegate.Remove(handler, value);
    }

    public MOE( string ipAddress, string table, Action<string> onErrorHandler )
    {
      inner = new JFG( ipAddress, table, onErrorHandler );
      dispatcher = new LOE<NDG>();
      inner.LB += dispatcher.EB;
      dispatcher.DB += Dispatch;
    }

    /// <summary>
    /// The inner source is unhooked first so it cannot enqueue into a dispatcher that is being
    /// disposed.
    /// </summary>
    public void Dispose()
    {
      inner.LB -= dispatcher.EB;

      dispatcher.DB -= Dispatch;
      dispatcher.Dispose();

      ((IDisposable)inner).Dispose();
    }

    public void MB()
    {
      inner.MB();
    }

    public void NB()
    {
      inner.NB();
    }

    private void Dispatch( NDG e )
    {
      handler( e );
    }
    
    private static void Ignore( NDG _ ) { }
  }

  /// <summary>
  /// Same relay pattern as MOE, applied to LFG and its RCG events. IB, JB, KB and LB forward
  /// straight to the inner object.
  /// </summary>
  public sealed class NOE: KFG, IDisposable
  {
    private readonly LOE<RCG> dispatcher;
    private readonly KFG inner;
    private          Action<RCG> handler = Ignore;

    public event Action<RCG> HB
    {
      add => handler = (Action<RCG>)Delegate.Combine(handler, value);
      remove => handler = (Action<RCG>)Delegate.Remove(handler, value);
    }

    public NOE()
    {
      inner = new LFG();
      dispatcher = new LOE<RCG>();
      inner.HB += dispatcher.EB;
      dispatcher.DB += Dispatch;
    }

    public IPEndPoint IB=> inner.IB;

    public void Dispose()
    {
      inner.HB -= dispatcher.EB;

      dispatcher.DB -= Dispatch;
      dispatcher.Dispose();

      ((IDisposable)inner).Dispose();
    }

    public void JB(IPEndPoint endPoint, byte[] packetBuffer)
    {
      inner.JB(endPoint, packetBuffer);
    }

    public void KB()
    {
      inner.KB();
    }

    public void LB()
    {
      inner.LB();
    }

    private void Dispatch(RCG e)
    {
      handler( e );
    }

    private static void Ignore(RCG _ ) { }
  }

  public static class OOE
  {
    public static XSE AB(this XHB ubcTimeProvider)
    {
      return new XSE(ubcTimeProvider.NB, ubcTimeProvider.OB, ubcTimeProvider.PB, ubcTimeProvider.QB,
                     ubcTimeProvider.RB, ubcTimeProvider.VB, ubcTimeProvider.XB);
    }

    public static TSE AB(this FME ubcArchiveData)
    {
      return new TSE(ubcArchiveData.UN, ubcArchiveData.VN);
    }

    /// <summary>
    /// Uses the same table validation fallback as the HOE constructor before building the DOE.
    /// </summary>
    public static DOE BB(this USE requestedSessionInfo)
    {
      string tableValidation = requestedSessionInfo.DC;

      if(!LQ.JN.FB.LB(tableValidation))
        tableValidation = QVB.FB;

      return new DOE(requestedSessionInfo.AC, requestedSessionInfo.ZB, requestedSessionInfo.BC, requestedSessionInfo.CC,
                     tableValidation, requestedSessionInfo.EC, requestedSessionInfo.FC, requestedSessionInfo.GC);
    }

    /// <summary>
    /// The fields are read in one order but passed in another: delay (MB) goes last to USE, after
    /// pingDelta.
    /// </summary>
    public static USE AB(this HEB currentBallState)
    {
      var requestID    = currentBallState.LB;
      var frameID      = currentBallState.NB;
      var delay        = currentBallState.MB;
      var releaseTime  = currentBallState.OB;
      var firstCollide = currentBallState.RB;
      var pingID       = currentBallState.QB;
      var pingTime     = currentBallState.PB;
      var pingDelta    = currentBallState.SB;

      return new USE(requestID, frameID, releaseTime, firstCollide, pingID, pingTime, pingDelta, delay);
    }
  }

  /// <summary>
  /// Debug text overlay for one ball, refreshed on every ZC.YC.JC.
  /// </summary>
  public sealed class POE: IDisposable
  {
    private readonly YHC overlay;
    private readonly EMD ball;

    public POE(EMD ubcBody)
    {
      ball = ubcBody;

      overlay = YHC.XR("FrameLogger", "", null, LQ.JN.FB, NG.BB(NG.BB(28f)), null,
                       new IG(VHG.RB.LB - NG.BB(NG.BB(20f)), VHG.PB - NG.BB(NG.BB(20f))), null, 98f + YHC.JU(0.1f), null,
                       LJ.FB(236f, 236f, 0f, 255f), null, NG.BB(NG.BB(990f)), null, GHC.MiddleRight, XHC.Overflow, ZHC.None,
                       null, null, null, null, null, null, null, null, null, null, false);

      ZC.YC.JC += Refresh;
    }

    private void Refresh()
    {
      // Does nothing while overlay.JM is false.
      if(!overlay.JM)
        return;

      // While ZC.VC.EB holds, the text shows CM, DM.BB, KP (zero when null), HP, DM.CB and DM.DB
      // as 1 or 0, VP, the frame count and local time to the millisecond. Otherwise RM(0f) is
      // called instead.
      if(ZC.VC.EB)
      {
        string label = XJ.BB("p: {0}\nv: {1}\nb: {2}\nb: {3}   k: {4}  g: {5}  ts: {6}\n{7}\n{8}",
                             ZJ.LB(ball.CM, 5, 3), ZJ.LB(ball.DM.BB, 5, 3),
                             ZJ.LB(ball.KP ?? Vector3.zero, 5, 3), ball.HP,
                             ball.DM.CB ? 1 : 0, ball.DM.DB ? 1 : 0, UJ.LB(ball.VP, 4, 2), Time.frameCount, DateTime.Now.ToString("HH:mm:ss.fff"));

        overlay.SM(0f);
        overlay.DU = label;
      }
      else
      {
        overlay.RM(0f);
      }
    }

    public void Dispose()
    {
      ZC.YC.JC -= Refresh;
			
      overlay.Dispose();
    }
  }

  /// <summary>
  /// Marker placed where the ball touches the table, driven by QSE events from the archive.
  /// </summary>
  public sealed class QOE: IDisposable
  {
    private readonly TC         subscriptions;
    private readonly OD marker;
    private readonly HM materialHandle;

    private QSE lastInfo            = default;
    private bool     markerShown           = false;

    public QOE(HMD.FMD ballColor, XIB ubcArchive)
    {
      subscriptions = new TC();

      ubcArchive.QC<QSE>(OnContactInfo, subscriptions);

      // The material has to exist before ApplyColor and before the marker is created, because both
      // use materialHandle.OB.
      materialHandle = new IM(LQ.LO.EB, LQ.KQ.PO.HB, null).LB();

      ApplyColor(ballColor);

      marker = LL.XR(materialHandle.OB, UH.CB(new UH(64f, 64f)), WTC.AB, "BallTableContactMarker", new IG?(), new IG?(), new MK?(), false, 0f, ZHD.AD, 0f, MM.Overlay, 1f);
      marker.FM = new Vector3(0.3f, 0.3f, 0f);
      YJ.IB(marker, 270);
    }

    public void Dispose()
    {
      subscriptions.Dispose();

      EM.AB<HM>( materialHandle );
      IJ.AB((IDisposable)marker);
    }

    private void OnContactInfo( QSE info )
    {
      // Repeated identical info is skipped. Because lastInfo starts as default, a first event
      // equal to default is skipped too.
      if(info.Equals(lastInfo))
        return;

      lastInfo = info;

      // NG and OG are negated before use as x and z, and the height is fixed at 2.501.
      marker.TL.transform.position = new Vector3(info.NG * -1, 2.501f, info.OG * -1);

      // markerShown tracks the last MG seen, so NJ calls run only when MG changes, not on every
      // event.
      if(info.MG && !markerShown)
      {
        markerShown = true;

        NJ.XB(marker, true);
        NJ.VB(marker, 1f, false);
      }
      else if(!info.MG && markerShown)
      {
        markerShown = false;

        NJ.XB(marker, true);
        NJ.EB(marker, 0f, 0.15f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.3f, null, null);
      }
    }

    private void ApplyColor( HMD.FMD ballColor )
    {
      // BB and CB get fixed hex colours; any other value gets opaque white.
      switch(ballColor)
      {
        case HMD.FMD.BB:
        {
          materialHandle.OB.SetColor("_Color", LJ.EB("efb333"));
          break;
        }
        case HMD.FMD.CB:
        {
          materialHandle.OB.SetColor("_Color", LJ.EB("e4ca31"));
          break;
        }
        default:
        {
          materialHandle.OB.SetColor("_Color", LJ.FB(255f, 255f, 255f, 255f));
          break;
        }
      }
    }
  }

  /// <summary>
  /// Drives a ball from archived OSE frames. Four WKE states share one SPE, and the current one
  /// receives frames, archive resets and the EC, FC and JC calls. The states call back through the
  /// ROE members to switch state, archive a snapshot or move the ball.
  /// </summary>
  public sealed class SOE: ROE, IDisposable
  {
    private readonly EMD                     ball;
    private readonly TC                      subscriptions;
    private readonly WKE receiveState;
    private readonly WKE sendState;
    private readonly JJB clock;
    private readonly WKE waitState;
    private readonly XIB                 archive;
    private readonly WKE idleState;
    private          Action                     onEvent = Ignore;
    private          WKE currentState;

    public SOE(XIB archive, EMD ball, JJB clock)
    {
      this.archive     = archive;
      this.ball     = ball;
      this.clock     = clock;
      subscriptions     = new TC();
      var cb = new SPE();
      receiveState = new FPE( this, cb );
      sendState = new XKE( this, cb );
      waitState = new GPE( this, cb );
      idleState = new HPE( this, cb );

      // Starts in idle and calls IB on it, because SwitchTo only calls IB on the state it switches
      // to.
      this.currentState = idleState;
      this.currentState.IB();

      archive.RC(OnArchiveReset, subscriptions);
      archive.QC<OSE>(OnFrame, subscriptions);
    }

    public event Action DC
    {
      add => onEvent = (Action)Delegate.Combine(onEvent, value);
      remove => onEvent = (Action)Delegate.Remove(onEvent, value);
    }

    public void EC()
    {
      this.currentState.GB();
    }

    public void Dispose()
    {
      subscriptions.Dispose();
    }

    public void FC()
    {
      this.currentState.HB();
    }

    public void GC()
    {
      SwitchTo(idleState);
    }

    public void HC()
    {
      SwitchTo(waitState);
    }

    public void IC()
    {
      SwitchTo(sendState);
    }

    public void JC()
    {
      this.currentState.HB();
    }

    private void OnFrame(OSE t)
    {
      this.currentState.FB(t);
    }

    private void OnArchiveReset(XIB a)
    {
      this.currentState.MB();
    }

    /// <summary>
    /// The outgoing state always gets JB before the new one becomes current and gets IB.
    /// </summary>
    private void SwitchTo(WKE state)
    {
      this.currentState.JB();
      this.currentState = state;
      this.currentState.IB();
    }

    void ROE.LB()
    {
      onEvent();
    }

    float ROE.MB(DateTime realFrom, DateTime realTo)
    {
      return 0.1f;
    }

    /// <summary>
    /// Snapshots the ball into an OSE tagged with eventID and writes it to the archive. A null TP
    /// falls back to zero, and a null SP to (0, 0, 1.5).
    /// </summary>
    void ROE.NB(ushort eventID)
    {
      DateTime responseTime  = VFG.AB;
      bool     show          = ball.WL;
      bool     moveControl   = ball.DM.DB;
      Vector3  pos           = ball.CM;
      Vector3  vel           = ball.DM.BB;
      Vector3  responsePos = ball.TP                         ?? Vector3.zero;
      Vector3  responseVel = ball.SP                         ?? new Vector3(0, 0, 1.5f);

      float sendTime   = ball.HP;
      float updateRate = ball.VP;
      Vector3 acc      = ball.LP                             ?? Vector3.zero;

      var arg = new OSE(responseTime, show, moveControl, pos, vel, eventID, responsePos, responseVel, sendTime, updateRate, acc);

      archive.OC(arg);
    }

    void ROE.OB(OSE e)
    {
      if(UJ.OB(e.KG, 0f, 5))
        return;

      ball.NQ(new IFC(1, e.KG));
    }

    void ROE.PB(OSE e)
    {
      ball.NQ(new DNE(e.KG, 1, false));
    }

    void ROE.QB()
    {
      SwitchTo(receiveState);
    }

    void ROE.RB()
    {
      SwitchTo(idleState);
    }

    /// <summary>
    /// Blends the ball's current state toward the frame's state extrapolated to now, using the
    /// fraction p. Then FB is passed as the time in Apply.
    /// </summary>
    void ROE.SB(OSE m, float p)
    {
      Vector3 pos = ball.CM;
      Vector3 vel = ball.DM.BB;

      Extrapolate(m, out var extrapolatedVelocity, out var extrapolatedPosition);

      Interpolate(p, pos, vel, extrapolatedPosition, extrapolatedVelocity, out var interpolatedPosition, out var interpolatedVelocity);

      Apply(interpolatedPosition, interpolatedVelocity, m.EG, m);
    }

    /// <summary>
    /// Applies the frame's position and velocity as received, with no extrapolation or blending.
    /// </summary>
    void ROE.TB(OSE m)
    {
      Apply(YGG.CB(m.AF), YGG.CB(m.CF), m.EG, m);
    }

    /// <summary>
    /// Функция интерполяции назначается в случае когда требуется сгладить два поведения шарика, например на
    /// экстраполированное значение и текущие значения системы. Функция позволяет вычислить их среднее в заданной точке.
    /// </summary>
    private void Interpolate(float point, Vector3 currentPosition, Vector3 currentVelocity, Vector3 extrapolatedPosition, Vector3 extrapolatedVelocity,
                             out Vector3 interpolatedPosition, out Vector3 interpolatedVelocity)
    {
      // Example: current x = 0, extrapolated x = 2 and point = 0.25 give x = 0.5; point 0 keeps
      // the current value and point 1 takes the extrapolated one.
      var dir = extrapolatedPosition - currentPosition;
      var vec = extrapolatedVelocity - currentVelocity;

      interpolatedPosition = currentPosition + dir * point;
      interpolatedVelocity = currentVelocity + vec * point;
    }

    private void Extrapolate(OSE e, out Vector3 v, out Vector3 p)
    {
      float y = Physics.gravity.y;
      Vector3 i = YGG.CB(e.AF);
      Vector3 j = YGG.CB(e.CF);
      // The frame's JG timestamp is mapped through clock.DB onto the local clock before it is
      // compared with VFG.AB.
      DateTime ti = clock.DB(e.JG);
      DateTime to = VFG.AB;
      var delta = (float)(to - ti).TotalMilliseconds / 1000f;
      // Only y gains gravity. Position then uses the new v.y, so with i = (0, 1, 0), j = (1, 0,
      // 0), gravity -9.81 and delta 0.1, v.y = -0.981 and p = (0.1, 0.9019, 0). A timestamp in the
      // future gives a negative delta and moves the ball backwards.
      v = new Vector3(j.x, j.y + y * delta, j.z);
      p = new Vector3(i.x + j.x * delta, i.y + v.y * delta, i.z + j.z * delta);
    }

    private void Apply(Vector3 position, Vector3 velocity, float? time, OSE info)
    {
      ball.WL     = info.CG;
      ball.CM     = position;
      // DM.CB is always cleared here, whatever the frame carries.
      ball.DM.CB = false;
      ball.DM.DB = info.DG;
      ball.DM.BB = velocity;
      ball.LP     = YGG.CB(info.GG);
      ball.TP     = YGG.CB(info.IG);
      ball.SP     = YGG.CB(info.HG);

      // LQ is called only when a time is supplied; RP is then cleared last.
      if(time != null)
        ball.LQ(time);

      ball.RP = null;
    }

    private static void Ignore() { }
  }

  /// <summary>
  /// Switches the clock synchroniser between OO and PO according to RG on incoming SSE frames.
  /// </summary>
  public sealed class TOE: IDisposable
  {
    private readonly VQC clockSynchronizer;
    private readonly TC  subscriptions;
    private          SSE lastFrame = default;

    public TOE(XIB ubcArchive, VQC clockSynchronizer)
    {
      subscriptions = new TC();
      this.clockSynchronizer = clockSynchronizer;

      ubcArchive.QC<SSE>(OnAssistFrame, subscriptions);
    }

    public void DB()
    {
      clockSynchronizer.NO();
    }

    public void Dispose()
    {
      subscriptions.Dispose();
    }

    private void OnAssistFrame(SSE assistFrame)
    {
      // Only changes matter. Like QOE, a first frame equal to default is ignored.
      if(assistFrame.Equals(lastFrame))
        return;

      lastFrame = assistFrame;

      if(assistFrame.RG)
      {
        clockSynchronizer.OO();
      }
      else
      {
        clockSynchronizer.PO();
      }
    }
  }
}
