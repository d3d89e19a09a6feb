/*
 * Yes/no dialog built on CSE. WB sets up the popup and adds a no button and a yes button. Each
 * button calls BC and then the matching callback given at construction. RB goes through SB to the
 * no callback without calling BC.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public sealed class MFF : CSE
{
    private readonly Action _onNo;

    private readonly Action _onYes;

    /// <summary>
    /// onNo must be non-null, because RB, SB and the no button all invoke it without a check.
    /// </summary>
    public MFF(string title, string message, Action onYes, Action onNo, float size = 15f, YD owner = null, bool animate = true)
        : base(title, message, size, owner, animate)
    {
        _onYes = onYes;
        _onNo = onNo;
    }

    public override void RB()
    {
        SB();
    }

    protected override void SB()
    {
        _onNo();
    }

    protected override void WB(EZB popup)
    {
        BC();
        EC(AOD.CB);
        DC();
        FC(EB);
        CC(AB, CB, BB);
        // The two buttons sit on either side of half of UM.DB, each offset by the same scaled 70.
        // Their y offsets of 75 and 70 go through the same WG scaling.
        FDF.MB(HB, "no", new Action(OnNo), new QG(((KI)popup).UM.DB / 2f - (float)VG.BB(VG.BB(70f)), ((KI)popup).UM.CB - (float)WG.BB(WG.BB(75f))), 2f, XQ.AO.WN.HD, "NoButton");
        FDF.SB(HB, "yes", new Action(OnYes), new QG(((KI)popup).UM.DB / 2f + (float)VG.BB(VG.BB(70f)), ((KI)popup).UM.CB - (float)WG.BB(WG.BB(70f))), 2f, XQ.AO.WN.HD, "YesButton");
    }

    private void OnNo()
    {
        BC();
        _onNo();
    }

    private void OnYes()
    {
        BC();
        _onYes();
    }
}
