/*
 * Selection factory whose delegate builds a new YVC per call, with power alone or with power and
 * angle.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XVC : MUC
    {
        readonly Func<YVC> func;
        public XVC(float power) {
            func = () => new YVC(power);
        }

        public XVC(float power, float angle) {
            func = () => new YVC(power, angle);
        }

        public QUC GetSelection() {
            return func();
        }
    }
}
