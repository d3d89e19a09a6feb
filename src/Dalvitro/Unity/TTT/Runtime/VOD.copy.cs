/*
 * Holds an XHF and two EZB values: EB comes from the constructor's player, and FB stays null until
 * GB sets it.
 */
namespace Dalvitro.Unity.TTT.Runtime
{

using System;

public sealed class VOD : IDisposable {

public VOD(ZX player) {
DB = new XHF();
EB = EZB.IB(player);
}

public XHF DB { get; private set; }

public EZB EB { get; private set; }

public EZB FB { get; private set; }

public void Dispose() {
DB.Dispose();
}

public void GB(ZX player) { FB = EZB.IB(player); }

}

}
