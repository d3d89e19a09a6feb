/*
 * Extension methods on IInstance that build a screen's common widgets (panels, clickable planes,
 * graphics, icons, text buttons, titles and countdown timers), each attached to the given parent.
 * Each method fills in defaults and delegates to one factory: Panel.Create or Panel.CreateBlack,
 * Graphic.Create, Label.Create, or the MultiplayerTimer constructor. Buttons and planes then get
 * their handler through MakeClickable. The yes and no buttons go through the private AddTextButton
 * overload, which takes a style, font size and width, while the continue button uses the public
 * overload, which turns a pivot into a text anchor. The red-black panels first fill a split-shader
 * material with two atlases and a split position, then hand it to Panel.Create.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Graphic = Dalvitro.Unity.Ui.Orthographic.Graphic;
using Panel = Dalvitro.Unity.TTT.UI.Widgets.Panel;

namespace Dalvitro.Unity.TTT.UI.Widget
{
    /// <summary>
    /// Holds no fields, so every widget's state lives in the objects these methods return.
    /// </summary>
    public static class ScreenComponents
    {
        /// <summary>
        /// The arguments are reordered for CreateBlack, which takes position, then width and
        /// height, then parent, name and zOrder; the default z order 0 is below the default 2 used
        /// by the clickable widgets here.
        /// </summary>
        public static Panel AddBlackPanel(
            this IInstance parent,
            int width = 22,
            int height = 15,
            Point position = new Point(),
            float zOrder = 0,
            string name = "Black Panel")
        {
            return Panel.CreateBlack(
                position,
                width,
                height,
                parent,
                name,
                zOrder);
        }

        /// <summary>
        /// Returns the plane itself, so a caller can add children to it or dispose it along with
        /// the handler.
        /// </summary>
        public static OverlayGroup AddClickablePlane(
            this IInstance parent,
            Action onClick,
            Point position = new Point(),
            Size? size = null,
            Layer layer = null,
            float zOrder = 2,
            string name = "ClickablePlane")
        {
            // The plane is sized by its local scale, not by a size argument, so children added
            // later inherit this scale.
            var plane = new OverlayGroup(name, position: position, parent: parent, layer: layer, zOrder: zOrder);

            // A null size leaves the plane's scale as constructed, so the scale is only set when
            // a size is given.
            if (size.HasValue)
                plane.LocalScale = new UnityEngine.Vector3(
                    size.Value.Width, size.Value.Height, 1);

            // The handler is wired only after any scaling, on the same object that is returned, so
            // the caller gets a plane that is already clickable.
            plane.MakeClickable(onClick);

            return plane;
        }

        /// <summary>
        /// With no size the button is 68 by 68, given as an SSize and cast to Size; with no sprite
        /// position it uses (0, 60), given as an SPoint and cast to Point.
        /// </summary>
        public static Graphic AddCloseButton(this IInstance parent,
            UnityEngine.Material material,
            Action onClick,
            GuiPivotPoints pivot = GuiPivotPoints.BottomLeft,
            Point? spritePosition = null,
            SSize? size = null,
            float zOrder = 2,
            Point position = new Point(),
            string name = "CloseButton")
        {
            // Only the size and sprite position are computed here; material, pivot, z order and
            // parent pass straight through.
            var panel = Graphic.Create(
                material,
                (Size)(size ?? new SSize(68f, 68f)),
                name: name,
                position: position,
                spritePosition: spritePosition ?? (Point)new SPoint(0f, 60f),
                parent: parent,
                zOrder: zOrder,
                pivot: pivot);

            // The click handler goes onto the returned Graphic, so removing that graphic also
            // removes the button's click target.
            panel.MakeClickable(onClick);
            return panel;
        }

        /// <summary>
        /// Takes its styling entirely from the public AddTextButton overload, so changing that
        /// overload also changes every continue button.
        /// </summary>
        public static Dalvitro.Unity.TTT.UI.Widgets.Label AddContinueButton(this IInstance parent,
            string text,
            Action onClick,
            GuiPivotPoints pivot = GuiPivotPoints.BottomCentre,
            Point position = new Point(),
            float zOrder = 2,
            string name = "ContinueButton")
        {
            // The arguments are positional; the second one is a GuiPivotPoints, which picks the
            // public overload rather than the private one that expects a Style.
            return parent.AddTextButton(
                text,
                pivot,
                onClick,
                zOrder,
                position,
                name);
        }

        /// <summary>
        /// Like the text buttons, the title adds Label.AddZIndexDebugValue(0.1f) to the requested z
        /// order, so with the default z order the title and a button request the same depth.
        /// </summary>
        public static Dalvitro.Unity.TTT.UI.Widgets.Label AddFancyTitle(
            this IInstance parent,
            string text,
            float zOrder = 2,
            Point position = new Point(),
            GuiPivotPoints pivot = GuiPivotPoints.BottomCentre,
            string name = "FancyTitle")
        {
            // Label.Create takes these arguments by position, so their order must match its
            // parameter list exactly.
            return Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
                name,
                text,
                Styles.TitleSilver,
                null,
                (float)(SX)111f,
                parent,
                position,
                null,
                zOrder + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue(0.1f),
                null,
                null,
                null,
                null,
                null,
                Dalvitro.Unity.TTT.UI.Widgets.Label.Convert(pivot),
                null,
                null,
                10.931818f,
                null,
                null,
                (float)(SX)4.44f);
        }

        /// <summary>
        /// The sprite is nullable and tested against null, so passing no sprite is the intended way
        /// to draw the whole texture.
        /// </summary>
        public static Graphic AddGraphic(this IInstance parent,
            UnityEngine.Material material,
            Ui.Orthographic.Sprite? sprite = null,
            Point position = new Point(),
            Size? size = null,
            UnityEngine.Vector3 rotation = new UnityEngine.Vector3(),
            float zOrder = 2,
            float alpha = 1,
            string name = "Picture",
            GuiPivotPoints pivot = GuiPivotPoints.BottomLeft)
        {
            // Without a sprite the whole material texture is drawn, and its texture size is used
            // when no size is passed; the alpha argument is applied only on the sprite path.
            var panel = (sprite == null)
                ? Graphic.Create(
                    material,
                    size: size ?? material.mainTexture.GetSize(),
                    name: name,
                    position: position,
                    parent: parent,
                    zOrder: zOrder,
                    pivot: pivot)
                : Graphic.Create(
                    material,
                    sprite.Value,
                    name: name,
                    position: position,
                    parent: parent,
                    zOrder: zOrder,
                    alpha: alpha,
                    pivot: pivot);

            // Rotation is applied after creation and is given in Euler angles, so the default zero
            // vector leaves the graphic unrotated.
            panel.Rotation = rotation.ToQuaternion();
            // The graphic is returned already rotated, so a caller that sets Rotation again
            // replaces this rotation instead of adding to it.
            return panel;
        }

        /// <summary>
        /// Unlike the vertical panel, this one also passes an opacity material to Panel.Create, and
        /// its default width is 24 rather than 22.
        /// </summary>
        public static Panel AddHorizontalRedBlackPanel(
            this IInstance parent,
            float yVertPos,
            bool inversed = false,
            int width = 24,
            int height = 15,
            Point position = new Point(),
            float zOrder = 0,
            UnityEngine.Material material = null,
            UnityEngine.Material opacityMaterial = null,
            string name = "Horizontal Red Black Panel")
        {
            // A caller-supplied material is changed in place, so passing a shared material changes
            // every panel that uses it.
            var mat = material ?? new UnityEngine.Material(Shaders.Custom.HorizontalSplitPanel);

            // Inversed swaps which atlas is the main and which the sub texture; the opacity
            // material always follows the main texture.
            if (inversed)
            {
                // Inversed order: the black atlas becomes the main texture.
                mat.SetTexture("_MainTex", Textures.Atlases.Panels.BlackAtlas);
                // The red atlas becomes the sub texture.
                mat.SetTexture("_SubTex", Textures.Atlases.Panels.RedAtlas);

                // A caller's opacity material wins through ??, so only the default one is built
                // here from the black atlas with the AlphaSelfIllumAlphaCombine shader.
                opacityMaterial = opacityMaterial ?? Ui.Orthographic.Graphic.StandardMaterial(
                                      Textures.Atlases.Panels.BlackAtlas, Shaders.AlphaSelfIllumAlphaCombine);
            }
            else
            {
                // Default order: the red atlas is the main texture.
                mat.SetTexture("_MainTex", Textures.Atlases.Panels.RedAtlas);
                // The black atlas is the sub texture.
                mat.SetTexture("_SubTex", Textures.Atlases.Panels.BlackAtlas);

                // As in the inversed branch, the default opacity material is built from the main
                // atlas, here the red one, only when none is passed.
                opacityMaterial = opacityMaterial ?? Ui.Orthographic.Graphic.StandardMaterial(
                                      Textures.Atlases.Panels.RedAtlas, Shaders.AlphaSelfIllumAlphaCombine);
            }

            // The split position goes to the shader as a float, in whatever units the horizontal
            // split shader reads.
            mat.SetFloat("_YVert", yVertPos);

            // The arguments go in the order position, width, height, material, name, parent,
            // zOrder, opacityMaterial, which differs from this method's own parameter order.
            return Panel.Create(position, width, height, mat, name, parent, zOrder, opacityMaterial);
        }

        /// <summary>
        /// The sprite is required here, unlike in AddGraphic, and no alpha or size is forwarded;
        /// the default pivot is TopLeft rather than AddGraphic's BottomLeft.
        /// </summary>
        public static Ui.Orthographic.Graphic AddIcon(
            this IInstance parent,
            Ui.Orthographic.Sprite sprite,
            UnityEngine.Material material,
            GuiPivotPoints pivot = GuiPivotPoints.TopLeft,
            float zOrder = 2,
            Point position = new Point(),
            string name = "Icon")
        {
            // Only sprite, name, position, parent, z order and pivot are named, so every other
            // Graphic.Create setting keeps its default.
            return Graphic.Create(
                material,
                sprite: sprite,
                name: name,
                position: position,
                parent: parent,
                zOrder: zOrder,
                pivot: pivot);
        }

        /// <summary>
        /// Defaults to anchor BottomRight with right alignment, the mirror of the yes button's
        /// TopLeft and left alignment, so a yes and no pair placed side by side lean away from each
        /// other.
        /// </summary>
        public static Dalvitro.Unity.TTT.UI.Widgets.Label AddNoButton(
            this IInstance parent,
            string text,
            Action onClick,
            Point position = new Point(),
            float zOrder = 2,
            string name = "NoButton",
            Dalvitro.Unity.TTT.UI.Widgets.TextAnchor2? textAnchor = Dalvitro.Unity.TTT.UI.Widgets.TextAnchor2.BottomRight,
            Dalvitro.Unity.TTT.UI.Widgets.TextAlignment2? alignment = Dalvitro.Unity.TTT.UI.Widgets.TextAlignment2.Right,
            Dalvitro.Unity.TTT.UI.Widgets.TextOverflowX? overflowX = null,
            float? width = null)
        {
            // Passing a Style as the second argument selects the private overload, and width falls
            // back to 230 scaled by SX when none is given.
            return parent.AddTextButton(
                text,
                Styles.TitleBlue,
                fontSize: (float)(SX)72f,
                width: width ?? (float)(SX)230f,
                strokeSize: (float)(SX)4.32f,
                onClick: onClick,
                zOrder: zOrder,
                position: position,
                textAnchor: textAnchor,
                alignment: alignment,
                overflowX: overflowX,
                name: name);
        }

        /// <summary>
        /// This overload takes an explicit style, font size and width; it backs the yes and no
        /// buttons, which differ only in anchor and alignment.
        /// </summary>
        private static Dalvitro.Unity.TTT.UI.Widgets.Label AddTextButton(
            this IInstance parent,
            string text,
            Style style,
            float fontSize,
            float width,
            float strokeSize = 0,
            Action onClick = null,
            float zOrder = 2,
            Point position = new Point(),
            Dalvitro.Unity.TTT.UI.Widgets.TextAnchor2? textAnchor = null,
            Dalvitro.Unity.TTT.UI.Widgets.TextAlignment2? alignment = null,
            Dalvitro.Unity.TTT.UI.Widgets.TextOverflowX? overflowX = null,
            string name = "TextButton"
        )
        {
            // Anchor, alignment and overflow are forwarded even when null, so Label.Create decides
            // what null means for each of them.
            var panel = Dalvitro.Unity.TTT.UI.Widgets.Label.Create(name,
                text,
                style,
                parent: parent,
                fontSize: fontSize,
                strokeSize: strokeSize,
                position: position,
                zindex: zOrder + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue(0.1f),
                width: width,
                textAnchor: textAnchor,
                alignment: alignment,
                overflowX: overflowX);

            // Wiring happens after creation, on the same label that is returned.
            panel.MakeClickable(onClick);

            // The returned label is the button itself, so the caller positions or removes it
            // directly.
            return panel;
        }

        /// <summary>
        /// This overload passes no width and no alignment, so those come from Label.Create's
        /// defaults; the pivot reaches the label only as a text anchor through Label.Convert.
        /// </summary>
        public static Dalvitro.Unity.TTT.UI.Widgets.Label AddTextButton(
            this IInstance parent,
            string text,
            GuiPivotPoints pivot = GuiPivotPoints.BottomCentre,
            Action onClick = null,
            float zOrder = 2,
            Point position = new Point(),
            string name = "TextButton"
        )
        {
            // Uses the same blue style, font size 72 and stroke 4.32, both scaled by SX, as the
            // yes and no buttons, so all text buttons here render alike apart from width and
            // anchoring.
            var panel = Dalvitro.Unity.TTT.UI.Widgets.Label.Create(name,
                text,
                Styles.TitleBlue,
                parent: parent,
                fontSize: (float)(SX)72f,
                strokeSize: (float)(SX)4.32f,
                position: position,
                zindex: zOrder + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue(0.1f),
                textAnchor: Dalvitro.Unity.TTT.UI.Widgets.Label.Convert(pivot));

            // With no handler, MakeClickable receives null, and what it does then depends on its
            // own handling.
            panel.MakeClickable(onClick);

            // The label is returned whether or not a handler was given.
            return panel;
        }

        /// <summary>
        /// With the defaults, the timer counts a target time of 5 at half volume, fully opaque,
        /// with sound on.
        /// </summary>
        public static MultiplayerTimer AddTimer(
            this IInstance parent,
            Action countdownCompleted,
            float volume = 0.5f,
            int targetTime = 5,
            float alpha = 1,
            UnityEngine.Vector3 localPosition = new UnityEngine.Vector3(),
            UnityEngine.Vector3? localScale = null,
            float zOrder = 2,
            UnityEngine.Quaternion localRotation = new UnityEngine.Quaternion(),
            UnityEngine.Vector3 position = new UnityEngine.Vector3(),
            bool playSound = true,
            bool redToGreen = false,
            string name = "Timer/Countdown")
        {
            // The default scale is 0.38 of the screen scale on each axis; the z order is set after
            // construction through LocalZ.
            var timer = new MultiplayerTimer(name, targetTime, parent, countdownCompleted,
                                                        alpha, position, localScale: localScale ?? new UnityEngine.Vector3((float)(SX).38f, (float)(SY).38f, 1), playSound: playSound,
                                                        localPosition: localPosition, localRotation: localRotation, redToGreen: redToGreen)
                { LocalZ = zOrder };
            // The same value sets both the tick and the time-up volume; it has no effect when
            // sounds are off.
            timer.SetVolume(volume, volume);
            // The timer is returned without being started, so the caller must call Start,
            // optionally with a delay, before countdownCompleted can fire.
            return timer;
        }

        /// <summary>
        /// Unlike the horizontal panel, this one takes no caller material and passes no opacity
        /// material to Panel.Create.
        /// </summary>
        public static Panel AddVerticalRedBlackPanel(this IInstance parent, float xVertPos, bool inversed = false,
            int width = 22,
            int height = 15,
            float zOrder = 0,
            Point position = new Point(),
            string name = "Vertical Red Black Panel")
        {
            // A new material is created on every call, so each vertical panel owns its own split
            // position and textures.
            var mat = new UnityEngine.Material(Dalvitro.Unity.TTT.Assets.Shaders.Custom.TwoTexVertSplit);

            // Here the default order is black as main and red as sub, the opposite of the
            // horizontal panel's default.
            if (inversed)
            {
                // Inversed order: the red atlas is the main texture.
                mat.SetTexture("_MainTex", Dalvitro.Unity.TTT.Assets.Textures.Atlases.Panels.RedAtlas);
                // The black atlas is the sub texture.
                mat.SetTexture("_SubTex", Dalvitro.Unity.TTT.Assets.Textures.Atlases.Panels.BlackAtlas);
            }
            else
            {
                // Default order: the black atlas is the main texture.
                mat.SetTexture("_MainTex", Dalvitro.Unity.TTT.Assets.Textures.Atlases.Panels.BlackAtlas);
                // The red atlas is the sub texture.
                mat.SetTexture("_SubTex", Dalvitro.Unity.TTT.Assets.Textures.Atlases.Panels.RedAtlas);
            }
            // The split is written to _XVert, while the horizontal panel writes _YVert; each
            // shader reads only its own property.
            mat.SetFloat("_XVert", xVertPos);

            // Seven arguments only, so the panel is built without the opacity material the
            // horizontal version supplies.
            return Panel.Create(position, width, height, mat, name, parent, zOrder);
        }

        /// <summary>
        /// Differs from AddNoButton only in its name and its default anchor and alignment.
        /// </summary>
        public static Dalvitro.Unity.TTT.UI.Widgets.Label AddYesButton(this IInstance parent,
            string text,
            Action onClick,
            Point position = new Point(),
            float zOrder = 2,
            string name = "YesButton",
            TextAnchor2? textAnchor = UI.Widgets.TextAnchor2.TopLeft,
            TextAlignment2? alignment = UI.Widgets.TextAlignment2.Left,
            TextOverflowX? overflowX = null,
            float? width = null)
        {
            // The same private overload and the same 72 font size, 230 fallback width and 4.32
            // stroke as the no button, so a change there affects both buttons.
            return parent.AddTextButton(
                text,
                Styles.TitleBlue,
                fontSize: (float)(SX)72f,
                width: width ?? (float)(SX)230f,
                strokeSize: (float)(SX)4.32f,
                zOrder: zOrder,
                position: position,
                onClick: onClick,
                textAnchor: textAnchor,
                alignment: alignment,
                overflowX: overflowX,
                name: name);
        }
    }
}
