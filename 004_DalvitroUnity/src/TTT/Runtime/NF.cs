using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Marks a symbol that is used without a visible caller, such as a Unity message method.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class NF : Attribute
    {
        public NF()
            : this(QF.AB)
        {
        }

        public NF(QF targetFlags)
        {
            BB = targetFlags;
        }

        public QF BB { get; private set; }
    }
}
