/*
 * Abstract disposable base that fixes three readonly values for every subclass, a character-class
 * pattern string and the integers 10 and 2, and leaves everything else abstract.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using System;


    public abstract class MOB : IDisposable
    {
        public readonly string AB = "[A-Za-z0-9\\-!?@*]";
        public readonly int BB = 10;
        public readonly int CB = 2;

        public abstract ushort SB { get; set; }
        public abstract bool TB { get; }
        public abstract string UB { get; set; }
        public abstract bool VB { get; set; }
        public abstract uint WB { get; set; }
        public abstract ushort XB { get; set; }
        public abstract void Dispose();
        public abstract void YB();
    }
}
