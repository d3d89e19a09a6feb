/*
 * Declares events carrying nothing, lists of WW or strings, a CSD or a string, alongside a
 * read-only flag GC and four methods, one taking a string.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using A;
    using System;
    using System.Collections.Generic;

    public interface ZRD
    {
        event Action YB;

        event Action<IList<WW>> ZB;

        event Action<IList<string>> AC;

        event Action BC;

        event Action CC;

        event Action DC;

        event Action<CSD> EC;

        event Action<string> FC;

        bool GC { get; }

        void HC();

        void IC(string value);

        void JC();

        void KC();
    }
}
