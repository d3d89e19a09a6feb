/*
 * Builds the half-table targets once from a single instantiated model. It finds the large, medium
 * and small children, clones the medium one so there are two, turns each 180° about y and zeroes
 * its local y. Each child is then wrapped in a Target with its own hit radius and multiplier
 * label. The Create methods return these stored instances, so repeated calls for one size give
 * back the same Target. Dispose disposes the model and drops the references without calling
 * Dispose on the Targets.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Targets
{
    public class TargetFactory : IDisposable
    {
        private Target large;
        private Target medium1;
        private Target medium2;
        private Target small;
        private readonly IInstance targetModel;


        public TargetFactory()
        {
            // The whole target set is placed at a fixed height and depth.
            targetModel = Assets.Models.Career.HalfTableTargets.Instantiate();
            targetModel.Y = 4.25f;
            targetModel.Z = 0.134f;

            IInstance l = targetModel.FindChild("targetLarge");
            IInstance m = targetModel.FindChild("targetMedium");
            IInstance s = targetModel.FindChild("targetSmall");
            // The second medium target is a copy of the medium game object, parented under the
            // same model.
            var m2 = Duplicate(m, targetModel);

            l.SetRotationY(180);
            m.SetRotationY(180);
            m2.SetRotationY(180);
            s.SetRotationY(180);

            l.SetLocalPositionY(0);
            m.SetLocalPositionY(0);
            m2.SetLocalPositionY(0);
            s.SetLocalPositionY(0);

            // The hit radii (large 0.515, medium 0.369, small 0.257) also set each target's text
            // rise and scale in its hit animation.
            large = new Target(0.515f, l, l.FindChild("targetTextLarge"), l.FindChild("targetLarge 1"), l.FindChild("targetShadowLarge"), CreateLargeMultiplierLabel(l));
            medium1 = new Target(0.369f, m, m.FindChild("targetTextMedium"), m.FindChild("targetMedium 1"), m.FindChild("targetShadowMedium"), CreateMediumMultiplierLabel(m));
            medium2 = new Target(0.369f, m2, m2.FindChild("targetTextMedium"), m2.FindChild("targetMedium 1"), m2.FindChild("targetShadowMedium"), CreateMediumMultiplierLabel(m2));
            small = new Target(0.257f, s, s.FindChild("targetTextSmall"), s.FindChild("targetSmall 1"), s.FindChild("targetShadowSmall"), CreateSmallMultiplierLabel(s));
        }


        public Target CreateLarge()
        {
            return large;
        }


        public Target CreateMedium1()
        {
            return medium1;
        }


        public Target CreateMedium2()
        {
            return medium2;
        }


        public Target CreateSmall()
        {
            return small;
        }


        /// <summary>
        /// Label scale and offset shrink with target size, from 0.01 for large down to 0.005 for
        /// small.
        /// </summary>
        private Label CreateLargeMultiplierLabel(IInstance parent)
        {
            Label c = CreateMultiplierLabel(parent);
            c.LocalScale = new Vector3(0.01f, 0.01f, 0.0f);
            c.LocalPosition = new Vector3(0.42f, 0.07f, 0.35f);
            return c;
        }


        private Label CreateMediumMultiplierLabel(IInstance parent)
        {
            Label c = CreateMultiplierLabel(parent);
            c.LocalScale = new Vector3(0.007f, 0.007f, 0.0f);
            c.LocalPosition = new Vector3(0.30f, 0.075f, 0.35f);
            return c;
        }


        private Label CreateSmallMultiplierLabel(IInstance parent)
        {
            Label c = CreateMultiplierLabel(parent);
            c.LocalScale = new Vector3(0.005f, 0.005f, 0.0f);
            c.LocalPosition = new Vector3(0.25f, 0.055f, 0.35f);
            return c;
        }


        private static Label CreateMultiplierLabel(IInstance parent)
        {
            const float z = 0.1f;
            float sz = 1.0f + Label.AddZIndexDebugValue(z);
            Label l = Label.Create("Multiplier", string.Empty, null, Assets.Fonts.CooperBlackBt, (float)(SX)22f, parent,
                new Point(0.70f, 0.13f), null, sz, null, Color.white, null, (float)(SX)245.38461f,
                textAnchor: TextAnchor2.MiddleRight, alignment: TextAlignment2.Right, overflowX: TextOverflowX.Wrapped, tracking: (float)(SX)2.2f);
            // The label is turned 180° about y, matching the rotation applied to the targets.
            l.LocalRotation = new Vector3(0.0f, 180.0f, 0.0f).ToQuaternion();
            return l;
        }


        private static StandardInstance Duplicate(IHaveGameObject model, IInstance parent)
        {
            // Unity's Instantiate copies the whole hierarchy, so FindChild on the copy finds the
            // same named parts as on the medium target.
            return new StandardInstance(UnityEngine.Object.Instantiate(model.GameObject)) { Parent = parent };
        }


        public void Dispose()
        {
            // The Target fields are set to null after the model is disposed, so the Create methods
            // return null from then on.
            targetModel.DisposeIfNotNull();

            large = null;
            medium1 = null;
            medium2 = null;
            small = null;
        }
    }
}
