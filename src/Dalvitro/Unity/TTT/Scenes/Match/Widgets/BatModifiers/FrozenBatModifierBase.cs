/*
 * Swaps a bat's skin, rubber and handle renderers to frozen materials that a subclass builds in
 * OnBatSet, and tweens the freeze in and out. Render assigns the materials, then over 0.4 seconds
 * tweens the blend from 0 to 1 and the main texture weight from 1 to 0.6. Unrender runs the
 * reverse tweens and then restores the cached materials. Both frozen materials must exist before
 * Render or Unrender runs, and they are released on dispose.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using Vector3 = UnityEngine.Vector3;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets.BatModifiers
{
    public abstract class FrozenBatModifierBase : BatModifier
    {
        protected IMaterialis frozenFaceMaterialis;
        protected IMaterialis frozenHandleMaterialis;

        protected FrozenBatModifierBase(IDisposer disposer) : base(disposer) {}

        public override void Render()
        {
            base.Render();

            skin.GameObject.GetComponent<UnityEngine.Renderer>().material = frozenFaceMaterialis.Material;
            // Skin and rubber share the face material, so one set of property changes drives both.
            rubber.GameObject.GetComponent<UnityEngine.Renderer>().material = frozenFaceMaterialis.Material;
            handle.GameObject.GetComponent<UnityEngine.Renderer>().material = frozenHandleMaterialis.Material;

            // Clears earlier tweens on handle and skin so that repeated Render calls do not stack
            // tweens writing the same shader properties.
            handle.StopAllTweens();
            skin.StopAllTweens();

            handle.ValueTo(0, 1, AnimateFreezeEffect, time: .4f);
            skin.ValueTo(1f, 0.6f, AdjustMainTexColor, time: .4f);
        }

        public override void Unrender(Action onComplete = null)
        {
            base.Unrender(onComplete);

            handle.StopAllTweens();
            skin.StopAllTweens();

            // The reverse tweens run on throwaway instances rather than on handle or skin, and
            // each instance is disposed when its own tween completes.
            var temp1 = new EmptyInstance("Temp1");
            var temp2 = new EmptyInstance("Temp2");

            temp1.ValueTo(1, 0, AnimateFreezeEffect,
                onComplete: () => temp1.DisposeIfNotNull(), time: .4f);

            temp2.ValueTo(0.6f, 1, AdjustMainTexColor,
                onComplete:
                    () =>
                        {
                            temp2.DisposeIfNotNull();
                            // Cached materials go back only after the colour tween ends, so the
                            // frozen look has faded before it is swapped out; the caller's
                            // onComplete runs after that.
                            ApplyCachedMaterial();
                            onComplete.InvokeIfNotNull();
                        },
                time: .4f);
        }

        protected override void OnDispose()
        {
            frozenFaceMaterialis.ReleaseIfNotNull();
            frozenHandleMaterialis.ReleaseIfNotNull();
            base.OnDispose();
        }

        void AdjustMainTexColor(IInstance i, float v)
        {
            frozenFaceMaterialis.SetFloat("_MainTexColor", v);
            frozenHandleMaterialis.SetFloat("_MainTexColor", v);
        }

        void AnimateFreezeEffect(IInstance i, float v)
        {
            frozenFaceMaterialis.SetFloat("_BlendColor", v);
            frozenHandleMaterialis.SetFloat("_BlendColor", v);
        }

        void ApplyCachedMaterial()
        {
            skin.GameObject.GetComponent<UnityEngine.Renderer>().material = skinRubberCachedMaterial;
            rubber.GameObject.GetComponent<UnityEngine.Renderer>().material = rubberCachedMaterial;
            handle.GameObject.GetComponent<UnityEngine.Renderer>().material = handleCachedMaterial;
        }
    }
}
