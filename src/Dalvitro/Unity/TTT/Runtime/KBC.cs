using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface KBC {
        int FC { get; }
        ECC[] GC { get; }
        int HC { get; }
        /// <summary>
        /// IC is a factory delegate. Reading it returns the Func, and invoking that yields an IRefCountedTexture.
        /// </summary>
        Func<IRefCountedTexture> IC { get; }
        int JC { get; }
        string KC { get; }
        string LC { get; }
    }
}
