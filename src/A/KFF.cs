/*
 * Builds a splash node holding two labels and a hand image drawn from one atlas, then animates
 * them in and out. GB marks the splash shown, slides both labels from their start values to the x
 * positions used at construction, and tweens the hand to 1 over 0.3, calling onShown when that
 * tween ends. HB runs the reverse moves, but only after GB has run. It passes Dispose as the hand
 * tween's completion callback, so the atlas and splash are released once the hide finishes.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A;

public sealed class KFF : IDisposable
{
    private readonly YL _hand;
    private readonly KI _splash;
    private readonly SM _atlas;
    private readonly YL _outLabel;
    private readonly YL _timeLabel;

    /// <summary>
    /// HB does nothing while this is false, so hiding before GB neither animates nor disposes
    /// anything.
    /// </summary>
    private bool _shown;

    public KFF()
    {
        NNE instance = NNE.DB;
        _atlas = new TM(instance.EB.CB, instance.FB.HB.MB).RB();
        _splash = new KI("TimeOutSplash", null, MG.CB(new MG(0f, 0f)));
        string name = "Time";
        QG localPosition = UG.CB(new UG(278f, 336f));
        _timeLabel = FDF.JB(_splash, XNE.CB, _atlas.VB, localPosition, YM.EB, name, 0f, new Vector3(0f, 0f, 351.7f));
        string name2 = "Out";
        QG localPosition2 = UG.CB(new UG(674f, 279f));
        _outLabel = FDF.JB(_splash, XNE.BB, _atlas.VB, localPosition2, YM.EB, name2, 0f, new Vector3(0f, 0f, 351.7f));
        string name3 = "Hand";
        QG localPosition3 = UG.CB(new UG(390f, 224f));
        _hand = FDF.JB(_splash, XNE.AB, _atlas.VB, localPosition3, null, name3, 1f);
        ZJ.VB(_hand, 0f, false);
        // These are the start values for the slide: GB tweens the labels to 278 and 674, the x
        // values used when they were placed, and HB tweens them back to these.
        _timeLabel.EM = -(float)VG.BB(VG.BB(140f));
        _outLabel.EM = WNF.OB + (float)VG.BB(VG.BB(120f));
    }

    public void GB(Action onShown)
    {
        _shown = true;
        ES.MB.DE().WB(0f);
        JI.QB(_timeLabel, null, global::iTween.EaseType.linear, true, null, 0.2f, VG.BB(VG.BB(278f)));
        JI.QB(_outLabel, null, global::iTween.EaseType.linear, true, null, 0.2f, VG.BB(VG.BB(674f)));
        ZJ.EB(_hand, 1f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.3f, null, onShown);
    }

    public void Dispose()
    {
        _atlas.SB();
        _splash.Dispose();
    }

    public void HB()
    {
        if (_shown)
        {
            ZJ.XB((QD)_splash, true);
            JI.QB(_timeLabel, null, global::iTween.EaseType.linear, null, null, 0.2f, -(float)VG.BB(VG.BB(140f)));
            JI.QB(_outLabel, null, global::iTween.EaseType.linear, null, null, 0.2f, WNF.OB + (float)VG.BB(VG.BB(120f)));
            // Dispose runs as this tween's completion callback, so the atlas and splash are
            // released only after the hand tween ends, not while the labels are still moving.
            ZJ.EB(_hand, 0f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.none, null, 0.3f, null, Dispose);
        }
    }
}
