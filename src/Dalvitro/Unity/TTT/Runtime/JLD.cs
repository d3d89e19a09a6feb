/*
 * Drives one shared curtain and one loading label, both held in static fields, so every caller
 * sees and changes the same pair. KB creates or resets the curtain at 0, tweens it to 1 and then
 * runs its callback. JB uses FB to make sure a curtain exists at 1, then tweens it back to 0 and
 * removes it, fading the label as well. IB removes a live curtain the same way but drops the label
 * at once. GB hands the curtain's texture and SQ to GD.BB, and LB creates the label once and fades
 * it in.
 */
using System;
using Dalvitro.Unity;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class JLD
    {
        /// <summary>
        /// Static, so it lasts across calls. RL is checked before reuse, and a curtain whose RL is
        /// false is replaced or skipped.
        /// </summary>
        private static WL _Loadingspacecurtain;
        private static TMD _loadingText;

        public static void FB()
        {
            // A curtain whose RL is false is disposed and dropped, so the branch below builds a
            // new one instead of reusing it.
            if (_Loadingspacecurtain != null && !_Loadingspacecurtain.RL)
            {
                _Loadingspacecurtain.Dispose();
                _Loadingspacecurtain = null;
            }
            if (_Loadingspacecurtain != null)
            {
                XJ.VB((QD)_Loadingspacecurtain, 1f, false);
            }
            else
            {
                CreateCurtain(1f);
            }
        }

        public static void GB()
        {
            // Returns when no live curtain is held or SQ is null, so a second call does nothing
            // after the first one clears the field.
            if (_Loadingspacecurtain == null || !_Loadingspacecurtain.RL || _Loadingspacecurtain.SQ == null)
            {
                return;
            }
            // The texture and SQ go to GD.BB before SJ.AB while SQ is still reachable, because
            // once the field is nulled this class no longer holds them.
            GD.BB(_Loadingspacecurtain.SQ.mainTexture);
            GD.BB(_Loadingspacecurtain.SQ);
            SJ.AB(_Loadingspacecurtain);
            _Loadingspacecurtain = null;
        }

        private static void CreateCurtain(float a)
        {
            // Builds a new material on every call, with SG.BB as its texture. The curtain's
            // starting value is a (1 from FB, 0 from KB), and it is also passed YL.XL.AB.QM minus
            // 3.
            var material = new Material(VQ.CP.BB)
            {
                mainTexture = SG.BB
            };
            _Loadingspacecurtain = WL.RQ(material, new WK(HLF.OB, HLF.NB),
                ZL.FB, "_Blank", QG.LB(Vector3.zero), null,
                new WK(1f, 1f), false, YL.XL.AB.QM - 3f, null,
                a, VM.NB, 1f);
        }

        public static void IB()
        {
            if (_Loadingspacecurtain != null && _Loadingspacecurtain.RL)
            {
                // The completion callback reads the static field when it fires, so it acts on
                // whichever curtain is stored at that moment. The field stays set here, and FB
                // replaces the curtain once its RL is false.
                XJ.XB((QD)_Loadingspacecurtain, true);
                XJ.EB((QD)_Loadingspacecurtain, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.6f, null, delegate
                {
                    SJ.AB(_Loadingspacecurtain);
                });
            }
            // Unlike in JB, the label is removed at once instead of being faded out.
            SJ.AB(_loadingText);
            _loadingText = null;
        }

        public static void JB()
        {
            JB(1f);
        }

        public static void JB(float a)
        {
            // FB guarantees a curtain at value 1, so JB works even if KB never ran. With a = 1,
            // the curtain then tweens from 1 to 0 with 1 as its time argument.
            FB();
            XJ.EB((QD)_Loadingspacecurtain, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, a, null, delegate
            {
                SJ.AB(_Loadingspacecurtain);
            });
            // The label fades on its own with 0.2 as its time argument, and its field is cleared
            // only in the callback.
            if (_loadingText == null)
            {
                return;
            }
            XJ.XB((QD)_loadingText, true);
            XJ.EB((QD)_loadingText, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, delegate
            {
                SJ.AB(_loadingText);
                _loadingText = null;
            });
        }

        public static void KB(Action a = null, float b = 1.2f)
        {
            // A live curtain is reset to 0 and reused; otherwise a new one starts at 0. With the
            // default b, it then tweens to 1 with 1.2 as the time argument.
            if (_Loadingspacecurtain != null && _Loadingspacecurtain.RL)
            {
                XJ.VB((QD)_Loadingspacecurtain, 0f, false);
            }
            else
            {
                CreateCurtain(0f);
            }
            XJ.EB((QD)_Loadingspacecurtain, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, b, null, delegate
            {
                // Value 1 is set again on completion before a runs through HG.BB, so the callback
                // sees the curtain at 1.
                XJ.VB((QD)_Loadingspacecurtain, 1f, false);
                HG.BB(a);
            });
        }

        public static void LB(float a, float b)
        {
            if (_loadingText == null)
            {
                // The label is created once and reused by later calls. DontDestroyOnLoad keeps its
                // object through scene loads, so IB or JB has to remove it.
                var name = "Loading";
                string text = "loading...";
                var font = VQ.YN.UN.QC(28);
                var mode = VM.HB;
                _loadingText = TMD.RQ(name, text, font, new QG(HLF.OB - 12, HLF.NB - 12), null, 98f, 0f, mode);
                UnityEngine.Object.DontDestroyOnLoad(_loadingText.AL);
            }
            XJ.XB((QD)_loadingText, true);
            // a goes in the argument slot that the other tweens here leave null, and b is the time
            // argument.
            XJ.EB((QD)_loadingText, 1f, a, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, b, null, null);
        }
    }
}
