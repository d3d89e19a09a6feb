/*
 * A PCD subclass that builds its mesh from two rows of points split at GN.HB(36f). It also
 * overrides three tween methods, XO, YO and ZO, and each one returns the same instance so that
 * calls can be chained.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using Dalvitro.Unity.Runtime.Rendering;
    using Dalvitro.Unity.TTT.DTO;
    using Lanrimex.Unity.Core.Runtime;
    using UnityEngine;
    using Dalvitro.Unity.TTT.Serializer;

    public sealed class LND : PCD
    {
        public LND(string name, float width, float height, QD parent = null, float depth = 0f) : base(name, width, height, parent, depth) { }

        protected override Mesh AP(YK size)
        {
            float width = UM.DB;
            float height = UM.CB;
            // Each row has four points, with two of them at the same x of split. In the bottom
            // row, the first point carries a Rect from 0 to split at full height. The third point
            // carries a 1-unit-wide Rect that starts 2 units left of split.
            float split = GN.HB(36f);
            float stripWidth = 1f;
            Mesh mesh = UH.AB(UM, size, YM.FC,
                new[]{new[] {
					new QH(0, 0, new Rect(0, 0, split, height)),
					new QH(split, 0),
					new QH(split, 0, new Rect(split - 2f, 0, stripWidth, height)),
					new QH(width, 0)},
                new[] {
					new QH(0, height),
					new QH(split, height),
					new QH(split, height),
					new QH(width, height)}}
            );
            return mesh;
        }

        public override PCD XO(float delay = 0, float time = 0.4f, Action onComplete = null)
        {
            JI.OB(this, null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);
            // LM(0) is applied between two calls: the first JI.OB call, which gets no delay or
            // time, and the JI.RB call, which receives the caller's delay, time and onComplete.
            this.LM(0);
            JI.RB(this, delay, iTween.EaseType.linear, null, time, 0f, null, iTween.LoopType.none, onComplete);
            return this;
        }
        public override PCD YO(float delay = 0, float time = 0.4f, Action onComplete = null)
        {
            JI.RB(this, null, iTween.EaseType.linear, null, null, 0f, null, iTween.LoopType.none, null);
            JI.MB(this, null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);
            this.LM(0);
            JI.BB(this, delay, iTween.EaseType.linear, time, WF, null, iTween.LoopType.none, onComplete);
            return this;
        }
        public override PCD ZO(float delay = 0, float time = 0.4f)
        {
            JI.OB(this, delay, iTween.EaseType.linear, time, null, iTween.LoopType.none, null);
            return this;
        }
    }
}
