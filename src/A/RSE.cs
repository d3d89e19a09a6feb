using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// Screen offering many prompts; the calls with two callbacks, VJ and MK, take one callback per
/// choice.
/// </summary>
public interface RSE : LW, DW, IDisposable
{
    /// <summary>
    /// CJ's callback is optional and null by default.
    /// </summary>
    void CJ(Action callback = null);

    void HK(Action callback);

    void IK();

    void JK();

    void KK(Action callback);

    void RJ(string text, Action callback);

    void LK(Action callback);

    void VJ(string text, Action onFirst, Action onSecond);

    void WJ(string text, Action callback);

    void XJ(Action callback);

    void MK(string text, Action onFirst, Action onSecond);

    void NK(string text, Action callback);

    void YJ(string text, Action callback);

    void OK(string text, Action callback);

    void PK();

    void QK(string text, Action callback);
}
