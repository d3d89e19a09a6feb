/*
 * Disposable contract extending LW and DW. BJ takes a callback, and four of the methods take a MAF
 * item.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface ECF : LW, DW, IDisposable
{
    void BJ(Action callback);

    void KM();

    RV LM(MAF item);

    SV MM(MAF item);

    void NM();

    void OM();

    void PM(MAF item);

    void QM(MAF item);
}
