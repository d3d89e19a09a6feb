/*
 * Read-only interface with twelve properties, among them five strings, a float, an int, a boolean,
 * an IAG, an XZF and an EAG.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface TZF
    {
        IAG WC { get; }
        VZF.UZF XC { get; }
        String YC { get; }
        float ZC { get; }
        String AD { get; }
        String BD { get; }
        String CD { get; }
        String DD { get; }
        XZF ED { get; }
        int FD { get; }
        Boolean GD { get; }
        EAG HD { get; }
    }
}
