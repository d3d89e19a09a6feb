/*
 * Wide contract whose methods mostly take callbacks. Several of them return objects (HZ, CXE, ZWE,
 * YB, GXE, OY, UZ). XB, DC, EC, HC and IC all return HZ from a JX and LX pair, and they differ in
 * whether they also take text, a VCD value or a byte code, and whether they take one callback or
 * three.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface RXE
{
    void WB();

    HZ XB(string text, JX state, LX details, Action onFirst, Action onSecond, Action onThird);

    void YB(Action callback);

    void ZB(string text, VCD value, int count, Action callback);

    void AC();

    void BC(Action callback);

    /// <summary>
    /// The parameter type is a nested XXB inside DYB, written out with its full namespace.
    /// </summary>
    void CC(Dalvitro.Unity.TTT.Runtime.DYB.XXB item);

    HZ DC(JX state, LX details, Action callback);

    HZ EC(string text, JX state, LX details, VCD value, byte code, Action onFirst, Action onSecond, Action onThird);

    OY FC(BAB item);

    UZ GC(CAB item);

    HZ HC(JX state, LX details, Action onFirst, Action onSecond, Action onThird);

    HZ IC(JX state, LX details, Action onFirst, Action onSecond, Action onThird);

    GXE JC(JX state, LX details, Action callback);

    void KC();

    YB LC(DZ item, bool flag, Action callback);

    void MC(bool flag, MAB item, Action callback);

    YB NC(DZ item, MAB other, Action callback);

    void OC();

    void PC(Action callback);

    void QC();

    void RC();

    void SC();

    CXE TC(Action onFirst, Action onSecond);

    CXE UC(Action onFirst, Action onSecond);

    /// <summary>
    /// VC and WC default their callback to null, so callers may leave it out.
    /// </summary>
    ZWE VC(Action callback = null);

    ZWE WC(Action callback = null);

    void XC(Action callback);

    void YC();

    void ZC();

    void AD(NAB value);

    void BD(NAB value);

    void CD();

    void DD();

    void ED();

    void FD();

    void GD(int count, VCD value, NAB first, NAB second, Action callback);
}
