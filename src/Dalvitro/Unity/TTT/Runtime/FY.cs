/*
 * Extends EY with four Action events, a GY property and sixteen methods; PK, RK and SK each return
 * an HZ and take three callbacks.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface FY : EY, IDisposable {
        event Action JK;
        event Action KK;
        event Action LK;
        event Action MK;

        GY NK { get; }

        void OK(int index, Action callback);
        HZ PK(AAB match, string text, YW first, YW second, Action onFirst, Action onSecond, Action onThird);
        void QK(Action callback);
        /// <summary>
        /// RK and SK have identical signatures, so only the method name chooses between them.
        /// </summary>
        HZ RK(AAB match, YW first, YW second, uint firstValue, uint secondValue, Action onFirst, Action onSecond, Action onThird);
        HZ SK(AAB match, YW first, YW second, uint firstValue, uint secondValue, Action onFirst, Action onSecond, Action onThird);
        /// <summary>
        /// TK and UK take the narrowed BAB and CAB types and return OY and UZ respectively.
        /// </summary>
        OY TK(BAB match);
        UZ UK(CAB match);
        void VK();
        void WK();
        void XK(uint firstValue, uint secondValue, float value);
        void YK();
        void ZK(Action callback);
        void AL();
        void BL(Action callback);
        void CL(Action callback);
        void DL();
    }
}
