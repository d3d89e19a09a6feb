/*
 * Wraps one round target made of a root node with face, body and shadow children. Body and shadow
 * share one material and the face has its own, each faded through its own KIB. VB, YB and UB set
 * _active, with YB and UB writing alpha 1 directly and VB going through the faders. ZB turns a
 * point within 1.1 times the radius into one _hit call and clears _active. RB plays the hide
 * animation and SB the face-scaling animation. Dispose releases the label, both materials and both
 * faders.
 */
using System;
using Dalvitro.Service;
using Dalvitro.Unity.Collider;
using Dalvitro.Unity.Service;
using Dalvitro.Unity.TTT.Config;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MGC : IDisposable
    {
        private readonly QD _root;
        private readonly SM _bodyMaterial;
        private readonly SM _faceMaterial;
        private readonly VD _multiplierText;
        private readonly float _radius;
        private readonly QD _face;
        private readonly Vector3 _faceOrigin;
        private readonly float _faceShrink;
        private readonly float _size;
        private bool _active;
        private Action _hit;
        private int _multiplier;
        private readonly KIB _bodyFader;
        private readonly KIB _faceFader;

        public MGC(float radius, QD root, QD face, QD body, QD shadow, VD multiplierText)
        {
            // An empty delegate lets ZB invoke _hit with no null check, even before anyone
            // subscribes.
            _hit = () => { };
            _radius = radius;
            _root = root;
            _face = face;
            _multiplierText = multiplierText;

            _bodyMaterial = new TM(XQ.BP.BB, XQ.WQ.QP.OF, null).RB();
            _faceMaterial = new TM(XQ.BP.BB, XQ.WQ.QP.OF, null).RB();

            face.UL = root;
            body.UL = root;
            shadow.UL = root;

            RK.DB(body, _bodyMaterial);
            RK.DB(shadow, _bodyMaterial);
            RK.DB(face, _faceMaterial);

            body.PL = BNC.IB;
            // The face's starting local position is captured once, so VB and YB can put the face
            // back there.
            _faceOrigin = face.QL;

            _size = radius;
            // The value is 0.8 divided by the radius: a radius of 0.515 gives about 1.553. SB
            // passes it as every component of the Vector3 given to ZJ.UB.
            _faceShrink = 0.8f / radius;
            ((SD)multiplierText).UL = face;
            ((SD)multiplierText).KM(0f);

            root.KM(0f);

            _bodyFader = new KIB(_bodyMaterial.VB, "");
            _faceFader = new KIB(_faceMaterial.VB, "");
        }
       
        public event Action PB
        {
            add { _hit += value; }
            remove { _hit -= value; }
        }

        public SEC QB
        {
            get
            {
                // Built anew on each read from the root's current VL and the fixed radius.
                return new SEC(_root.VL, _radius);
            }
        }

        /// <summary>
        /// _active is left unchanged until the face fader's completion callback runs; only then is
        /// it cleared and the caller's callback invoked.
        /// </summary>
        public void RB(Action callback)
        {
            ZJ.XB(_root, true);
            RenderWillBeUndergoneAnimationWithTime(0.3f, 0.0f);
            RenderHasBeenUndergoneWeakAnimationWithTime(0.3f, 0f, null, HideAnimationCompleteCallback);

            void HideAnimationCompleteCallback()
            {
                _active = false;
                callback();
            }
        }

        public void SB(Action callback)
        {
            ZJ.XB(_root, true);
            RenderWillBeUndergoneAnimationWithTime(0.4f, 0.0f);
            _faceFader.KB();

            float worldRatio = _faceShrink;
            ZJ.UB(_face, null, new Vector3(worldRatio, worldRatio, worldRatio), 0.7f, iTween.EaseType.linear, null);
            ZJ.FB(_face, null, iTween.EaseType.linear, true, null, null, 0.7f, null, _size, null, iTween.LoopType.none, callback);

            RenderHasBeenUndergoneWeakAnimationWithTime(0.7f, 0f, null, null);
            // Multipliers below 2, including the default 0, clear and hide the label. From 2 up,
            // the label text is built from the "{0}x" pattern.
            if (_multiplier < 2)
            {
                _multiplierText.PR = string.Empty;
                ((SD)_multiplierText).KM(0f);

                return;
            }

            _multiplierText.PR = JK.BB("{0}x", new object[] { _multiplier });
            ((SD)_multiplierText).LM(0.0f);

            ZJ.VB((QD)_multiplierText, 1f, false);

            ZJ.EB((QD)_multiplierText, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.7f, null, null);
        }

        public void Dispose()
        {
            UJ.AB((IDisposable)_multiplierText);
            PM.AB<SM>((WD<SM>)_bodyMaterial);
            PM.AB<SM>((WD<SM>)_faceMaterial);
            UJ.AB((IDisposable)_bodyFader);
            UJ.AB((IDisposable)_faceFader);
        }

        public void TB()
        {
            _root.LM(0.0f);
        }

        public void UB()
        {
            ZJ.XB(_root, true);
            _bodyMaterial.VB.color = XJ.AB(_bodyMaterial.VB.color, 1.0f);
            _faceMaterial.VB.color = XJ.AB(_faceMaterial.VB.color, 1.0f);
            _face.YL = Vector3.one;

            _active = true;
        }

        public void VB(float x, float y)
        {
            _root.QL = new Vector3(x, y, _root.QL.z);

            _face.QL = _faceOrigin;
            _face.YL = new Vector3(1f, 1f, 1f);

            RenderWillBeUndergoneAnimationWithTime(0.4f, 1f, 0f);
            RenderHasBeenUndergoneWeakAnimationWithTime(0.4f, 1f, 0f);

            _active = true;
        }

        public void WB()
        {
            ZJ.XB(_root, true);
            _bodyMaterial.VB.color = XJ.AB(_bodyMaterial.VB.color, 0.0f);
            _faceMaterial.VB.color = XJ.AB(_faceMaterial.VB.color, 0.0f);
            ((SD)_multiplierText).KM(0.0f);
        }

        public void XB(int multiplier)
        {
            _multiplier = multiplier;
        }

        public void YB(float x, float y)
        {
            _root.QL = new Vector3(x, y, _root.QL.z);
            _face.QL = _faceOrigin;
            _face.YL = new Vector3(1f, 1f, 1f);
            _bodyMaterial.VB.color = XJ.AB(_bodyMaterial.VB.color, 1.0f);
            _faceMaterial.VB.color = XJ.AB(_faceMaterial.VB.color, 1.0f);

            _active = true;
        }

        /// <summary>
        /// Only an active target can be hit, and only once. The point is first converted with LK.JB
        /// and the root's GM. It counts if its distance to the root's VL is at most 1.1 times the
        /// radius, so a radius of 0.515 gives 0.5665. _active is cleared before _hit fires, so
        /// repeat calls return false until a placement method sets it again.
        /// </summary>
        public bool ZB(Vector3 point)
        {
            if (!_active)
            {
                return false;
            }

            Vector3 vector3 = _root.VL - LK.JB(point, _root.GM);
            float magnitude = vector3.magnitude;
            float num = _radius * 1.1f;
            if (magnitude > num)
            {
                return false;
            }

            _active = false;
            _hit();

            return true;
        }

        public Vector3 AC(Vector2 point)
        {
            // TransformPoint maps the 2D point, taken with z = 0, from the space of the parent of
            // the root's LL transform into world space.
            return ((PD)_root).LL.transform.parent.TransformPoint(point);
        }

        private void RenderWillBeUndergoneAnimationWithTime(float time, float alpha, float? intervalTime = null)
        {
            _bodyFader.JB(time, alpha, intervalTime, null);
        }

        /// <summary>
        /// Unlike the body version above, this drives the face fader and can pass a completion
        /// callback, which RB uses to finish hiding.
        /// </summary>
        private void RenderHasBeenUndergoneWeakAnimationWithTime(float time, float alpha, float? intervalTime = null, Action anim = null)
        {
            _faceFader.JB(time, alpha, intervalTime, anim);
        }
    }
}
