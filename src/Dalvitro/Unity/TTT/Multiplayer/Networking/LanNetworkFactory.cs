/*
 * Pairs with a peer on the local network through a UDP discoverer and, once paired, builds an
 * INetwork for the two endpoints and passes it to networkCreated. While pairing it hooks the frame
 * Update event and pumps the discoverer every fifth frame. Pairing, failure and time-out each
 * unhook it first and then report through the matching callback.
 */
using System;
using System.Net;
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
  public class LanNetworkFactory : IDisposable
  {
    private readonly ThreadMarshalledUdpDiscoverer discoverer;
    private readonly Action failed;
    private readonly INetworkFactory networkFactory;
    private readonly Action<Interfaces.INetwork> networkCreated;
    private readonly Action timedOut;
    private int count;
    private Interfaces.INetwork network;
    private bool running;

    public LanNetworkFactory(INetworkFactory networkFactory, Action<Interfaces.INetwork> networkCreated,
      Action failed,
      Action timedOut)
    {
      this.networkFactory = networkFactory;
      this.networkCreated = networkCreated;
      this.failed = failed;
      this.timedOut = timedOut;
      discoverer = new ThreadMarshalledUdpDiscoverer("TableTennisTouch", OnPaired, OnTimedOut, OnFailed);
    }

    public void Dispose()
    {
      TidyUp();
    }

    public void Pair(int timeout)
    {
      if (running)
        return;
      running = true;
      Context.Eventing.Update += OnUpdate;
      discoverer.Start(timeout);
    }

    private void OnFailed()
    {
      TidyUp();
      failed();
    }

    private void OnPaired(IPEndPoint localEndPoint, IPEndPoint remoteEndPoint)
    {
      TidyUp();
      // Discovery is stopped explicitly on success before the network is built from the two
      // endpoints.
      discoverer.Stop();
      M.Log("Network created!  {0}:{1} {2}:{3}", localEndPoint.Address, localEndPoint.Port, remoteEndPoint.Address,
        remoteEndPoint.Port);
      network = networkFactory.Create(localEndPoint, remoteEndPoint);
      networkCreated(network);
    }

    private void OnTimedOut()
    {
      TidyUp();
      timedOut();
    }

    private void OnUpdate()
    {
      // count++ tests the old value, so the 1st, 6th, 11th and so on updates call Marshall, and
      // the other four in each five return early.
      if (count++ % 5 != 0)
        return;

      discoverer.Marshall();
    }

    private void TidyUp()
    {
      Context.Eventing.Update -= OnUpdate;
      // Clearing running lets a later Pair call start discovery again.
      running = false;
    }
  }
}
