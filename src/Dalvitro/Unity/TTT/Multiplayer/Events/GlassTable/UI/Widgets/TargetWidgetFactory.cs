/*
 * Instantiates one shared targets model and hands out target widgets built from its named
 * children. The constructor lifts the model, duplicates the medium target so there are two of
 * them, and hides the ice target. Each Create method then looks up a fixed child, resets its local
 * Y and wraps it with circular bounds and a multiplier label from CreateMultiplierLabel. Every
 * widget gets this factory as its disposer, and repeated calls to one method wrap the same model
 * child.
 */
using System;
using static Dalvitro.Unity.TTT.Assets.Models.MiniGames.GlassTable;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Fonts = Dalvitro.Unity.TTT.Assets.Fonts;
using GlassTableModels = Dalvitro.Unity.TTT.Assets.Models.MiniGames.GlassTable;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI.Widgets
{
    public class TargetWidgetFactory : YObject
    {

        private readonly IInstance sourceModels;

        public TargetWidgetFactory(IDisposer disposer) : base(disposer)
        {
            // The model is disposed together with this factory.
            sourceModels = GlassTableModels.Targets.Instantiate(null, null, null, null, "GlassTable Targets").DisposeWith(this);
            sourceModels.SetPosition(0, 4.25f, 0);
            UnityEngine.Transform target = sourceModels.GameObject.transform.FindChild("target_25");
            // Object.Instantiate with no parent puts the copy at the scene root. Renaming both and
            // moving the copy under the original's parent lets CreateMedium1 and CreateMedium2
            // find each one by name.
            UnityEngine.Transform clone = UnityEngine.Object.Instantiate(target);
            
            target.name = "target_25_1";
            clone.name = "target_25_2";
            clone.parent = target.parent;
            // The ice target is hidden after construction, and only CreateIce wraps it.
            sourceModels.FindChild("target_ice").Disable(0);
        }

        private static Multiplier CreateMultiplierLabel(IInstance parent, float posY, Vector3 scale)
        {
            var valueContainer = new OverlayGroup("Multiplier", parent: parent) {LocalPosition = new Vector3(-0.4f, posY, 0), LocalRotation = Vector3Extensions.ToQuaternion(Vector3.zero), LocalScale = Vector3.one};
            // The value label is right-aligned and anchored bottom-right at the group origin. The
            // "x" label is left-aligned and anchored bottom-left at that origin, smaller and 0.054
            // lower. A value of 3 therefore reads "3x", with the two labels meeting at the origin.
            var multiplierValueLabel = Label.Create("value", string.Empty, font: Fonts.Bicubik, fontSize: (SX)40f, position: new SPoint(0, 0), zindex: 1f + Label.AddZIndexDebugValue(0.1f), color: Color.white, alignment: TextAlignment2.Right, textAnchor: TextAnchor2.BottomRight, parent: valueContainer);
            var multiplierXLabel = Label.Create("x", "x", font: Fonts.Bicubik, fontSize: (SX)25f, position: new SPoint(0, -0.054f), zindex: 1f + Label.AddZIndexDebugValue(0.1f), color: Color.white, alignment: TextAlignment2.Left, textAnchor: TextAnchor2.BottomLeft, parent: valueContainer);

            multiplierXLabel.LocalRotation = multiplierValueLabel.LocalRotation = Vector3Extensions.ToQuaternion(Vector3.zero);
            // Both labels share the given scale, which differs slightly by target size: 0.0055,
            // 0.0054 and 0.0053.
            multiplierXLabel.LocalScale = multiplierValueLabel.LocalScale = scale;

            return new Multiplier(valueContainer, multiplierXLabel, multiplierValueLabel);
        }

        /// <summary>
        /// Wraps target_10 with a circle bounds value of 0.44. Its child names have no suffix,
        /// while the medium and small targets use " 2" and " 1".
        /// </summary>
        public ITargetWidget CreateLarge()
        {
            IInstance target = sourceModels.FindChild("target_10");
            IInstance parent = target.FindChild("text");
            target.SetLocalPositionY(0);
            return new StandardTargetWidget(
                disposer: this,
                boundsProvider: new CircleTargetBoundsProvider(0.44f),
                instance: target,
                active: target.FindChild("active"),
                hit: target.FindChild("hit"),
                miss: target.FindChild("miss"),
                text: parent,
                multiplierLabel: CreateMultiplierLabel(parent, 0, new Vector3(0.0055f, 0.0055f, 0)));
        }

        public ITargetWidget CreateMedium1()
        {
            return CreateMedium("target_25_1");
        }

        public ITargetWidget CreateMedium2()
        {
            return CreateMedium("target_25_2");
        }

        /// <summary>
        /// Both medium copies go through this path with a 0.5 bounds value and differ only in which
        /// renamed node they wrap.
        /// </summary>
        private ITargetWidget CreateMedium(string name)
        {
            IInstance t = sourceModels.FindChild(name);
            IInstance p = t.FindChild("text 2");
            t.SetLocalPositionY(0);
            return new StandardTargetWidget(
                disposer: this,
                boundsProvider: new CircleTargetBoundsProvider(0.5f),
                instance: t,
                active: t.FindChild("active 2"),
                hit: t.FindChild("hit 2"),
                miss: t.FindChild("miss 2"),
                text: p,
                multiplierLabel: CreateMultiplierLabel(p, 0, new Vector3(0.0054f, 0.0054f, 0)));
        }

        /// <summary>
        /// The small target uses 0.29 bounds, and its multiplier sits 0.05 higher than on the other
        /// targets.
        /// </summary>
        public ITargetWidget CreateSmall()
        {
            IInstance target = sourceModels.FindChild("target_100");
            IInstance parent = target.FindChild("text 1");
            target.SetLocalPositionY(0);
            return new StandardTargetWidget(
                disposer: this,
                boundsProvider: new CircleTargetBoundsProvider(0.29f),
                instance: target,
                active: target.FindChild("active 1"),
                hit: target.FindChild("hit 1"),
                miss: target.FindChild("miss 1"),
                text: parent,
                multiplierLabel: CreateMultiplierLabel(parent, 0.05f, new Vector3(0.0053f, 0.0053f, 0)));
        }

        public IceTargetWidget CreateIce(Action onMoved)
        {
            IInstance container = sourceModels.FindChild("target_ice");
            return new IceTargetWidget(this, new CircleTargetBoundsProvider(0.29f), container, onMoved);
        }
    }
}
