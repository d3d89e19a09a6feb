/*
 * Builds a bottom-anchored overlay strip that carries one or two clickable title labels and slides
 * in from a screen edge. The static factories create a left or right subclass, measure each label,
 * and size the strip from the label widths plus padding, or from a given maximum width. They then
 * parent and position the labels, record OriginalPosX and Offsets on the panel, and, in most
 * cases, park it off-screen. The base constructor fixes the height, builds the background from a
 * subclass-supplied mesh, and leaves the panel disabled and bottom-aligned. Subclasses supply the
 * text updates and the slide animations.
 */
using System;
using System.Linq;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

// ReSharper disable CompareOfFloatsByEqualityOperator

namespace Dalvitro.Unity.TTT.Widgets
{
	public abstract class ClearPanel : OverlayGroup
	{
		#region Factory

		/// <summary>
		/// The third positional argument is the maximum width, which binds to panelMaxWidth of the
		/// width-capped CreateRight overload.
		/// </summary>
		public static ClearPanel CreateContinue(Action onClick, float? yFromBottom = null, float? panelMaxWidth = null, IInstance parent = null, float zOrder = 0.0f)
		{
			return CreateRight(onClick, TempTranslationsProvider.Get("CommonTranslations.Continue"), panelMaxWidth, yFromBottom: yFromBottom, parent: parent, zOrder: zOrder);
		}

		/// <summary>
		/// Passing a font size selects the CreateRight overload that always sizes the strip from
		/// the measured label and never caps its width.
		/// </summary>
		public static ClearPanel CreateContinue(Action onClick, float fontSize, float? yFromBottom = null, IInstance parent = null, float zOrder = 0.0f)
		{
			return CreateRight(onClick, TempTranslationsProvider.Get("CommonTranslations.Continue"), fontSize, yFromBottom: yFromBottom, parent: parent, zOrder: zOrder);
		}

		/// <summary>
		/// Left-anchored strip with two labels separated by a glowstick graphic, laid out right to
		/// left: right label, gap, glowstick, gap, left label. Unlike the single-label factories,
		/// it does not move the panel off-screen before returning.
		/// </summary>
		public static ClearPanel CreateLeftDualPanel (
			Action onClickLeft, Action onClickRight, string textLeft, string textRight, float? panelMaxWidth = null, 
			float? inPanelRightOffset = null, float? inPanelLeftOffset = null, float? yFromBottom = null, IInstance parent = null, float zOrder = 0.0f)
		{
			var rightOffset = (inPanelRightOffset ?? 20.0f) + 6.0f; // gap between start of image and start of button (without 6px left inset for button)
			var leftOffset = inPanelLeftOffset ?? 20.0f;
			var textLabelRight = Label.Create (textRight, textRight, Styles.TitleBlue, textAnchor: TextAnchor2.BaselineRight, alignment: TextAlignment2.Right, fontSize: 72, leading: 4.32f);
			var textLabelLeft = Label.Create (textLeft, textLeft, Styles.TitleBlue, textAnchor: TextAnchor2.BaselineRight, alignment: TextAlignment2.Right, fontSize: 72, leading: 4.32f);

			var textLabel = new[] { textLabelLeft, textLabelRight };

			var materialis = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.Atlases.ResultsAtlas, name: null).Retain();
			var glowStick = Graphic.Create (materialis.Material, Atlases.ResultsAtlas.Glowstick, name: "Glowstick", zOrder: zOrder + 0.1f);

			// Sizes the strip from both measured labels plus the outer offsets, the glowstick and
			// the gap on each side of it, so the labels keep their natural width.
			float panelWidth = panelMaxWidth ?? ((float)textLabelRight.Size.Width + (float)textLabelLeft.Size.Width + rightOffset + leftOffset + (float)(glowStick.Size.Width + 20 * 2));
			// Labels are placed relative to the right edge (panelWidth - rightOffset), so this
			// extra width extends only the left end of the strip.
			panelWidth += (float)YScreen.Usable.Left; // Lobby portraits (in game window netsed into a big black picture with a safe area sizes)

			var panel = new LeftClearPanel(name: "Dual Left Clear Panel", width: panelWidth, yFromBottom: yFromBottom ?? 64.0f, parent: parent, zOrder: zOrder, textLabels: textLabel);
			panel.GlowStick = glowStick;
			glowStick.Parent = panel;
			textLabelRight.MakeClickable (onClickRight);
			textLabelLeft.MakeClickable (onClickLeft);
			panel.GraphicOffset = 20;
			// Offsets counts every horizontal span that is not text: both outer offsets, the
			// glowstick and a GraphicOffset gap on each side of it.
			panel.Offsets = rightOffset + leftOffset + (float)(panel.GlowStick.Size.Width + panel.GraphicOffset * 2);
			// The usable-left inset is removed again so only the content width is split between
			// the labels. With no max width, the available space equals the sum of the label
			// widths, so each label keeps its measured width. For example, widths of 200 and 100
			// give back 200 and 100.
			var widths = CalculateWidth(textLabel, panelWidth - (float)YScreen.Usable.Left, panel.Offsets);
			for(int i = 0; i < textLabel.Length; i++)
			{
				textLabel[i].Parent = panel;
				textLabel [i].ZOrder = zOrder + 0.1f;
				textLabel [i].Width = widths [i];
			}
			// The panel reports the left label's actual font size.
			panel.FontSize = (float)textLabelLeft.ActualSize;
			panel.OriginalPosX = (textLabelRight.Size.Width + textLabelLeft.Size.Width) + panel.Offsets;
			// The baseline-right anchor makes x the label's right edge. The baseline y is 74 for
			// en and ja, 75 for de and fr, and 70 for any other language.
			textLabelRight.LocalPosition = new SPoint(panelWidth - rightOffset, Lang.Switch (70, en: 74, ja: 74, de: 75, fr: 75));
			// The right label's left edge is LocalX - Size.Width, and the glowstick is placed its
			// own width plus one gap before that. For example, a panel 400 wide with rightOffset
			// 26 puts the right label's edge at 374; a width of 100 gives a left edge of 274, and
			// a glowstick 10 wide gives x = 244.
			panel.GlowStick.LocalPosition = new Point(textLabelRight.LocalX - textLabelRight.Size.Width - (panel.GlowStick.Size.Width + panel.GraphicOffset), 10);
			// The left label's right edge sits one GraphicOffset left of the glowstick's x.
			// Continuing the example, that is 224.
			textLabelLeft.LocalPosition = new Point(panel.GlowStick.LocalX - panel.GraphicOffset, Lang.Switch (70, en: 74, ja: 74, de: 75, fr: 75));

			return panel;
		}

		public static ClearPanel CreatePlay(Action onClick, float? yFromBottom = null, float? panelMaxWidth = null, IInstance parent = null, float zOrder = 0.0f)
		{
			return CreateRight(onClick, TempTranslationsProvider.Get("CommonTranslations.Play"), panelMaxWidth, yFromBottom: yFromBottom, parent: parent, zOrder: zOrder);
		}

		public static ClearPanel CreateSilverPlay(Action onClick, float? yFromBottom = null, float? panelMaxWidth = null, IInstance parent = null, float zOrder = 0.0f)
		{
			return CreateSilverRight(onClick, TempTranslationsProvider.Get("CommonTranslations.Play"), panelMaxWidth, yFromBottom: yFromBottom, parent: parent, zOrder: zOrder);
		}

		public static ClearPanel CreateQuit(Action onClick, float? yFromBottom = null, float? panelMaxWidth = null, IInstance parent = null, float zOrder = 0.0f)
		{
			return CreateLeft(onClick, TempTranslationsProvider.Get("CommonTranslations.Quit"), panelMaxWidth, yFromBottom: yFromBottom, parent: parent, zOrder: zOrder);
		}

		public static ClearPanel CreateSelect (Action onClick, float? yFromBottom = null, float? panelMaxWidth = null, IInstance parent = null, float zOrder = 0.0f)
		{
			return CreateRight(onClick, TempTranslationsProvider.Get("CommonTranslations.Select"), panelMaxWidth, yFromBottom: yFromBottom, parent: parent, zOrder: zOrder);
		}

		/// <summary>
		/// Same layout as CreateLeft but with the silver style. The label is not passed to the
		/// panel's constructor; it is only parented to the panel afterwards.
		/// </summary>
		public static ClearPanel CreateSilverLeft (Action onClick, string text, float? panelMaxWidth = null, 
		    float? inPanelRightOffset = null, float? inPanelLeftOffset = null, float? yFromBottom = null, IInstance parent = null, float zOrder = 0.0f)
		{
			var rightOffset = (inPanelRightOffset ?? 20.0f) + 6.0f; // gap between start of image and start of button (without 6px left inset for button)
			var leftOffset = inPanelLeftOffset ?? 20.0f;
			var textLabel = Label.Create (text, text, Styles.TitleSilver, textAnchor: TextAnchor2.BaselineRight, alignment: TextAlignment2.Right, fontSize: 72, leading: 4.32f);
			// A given max width caps the label to the space left after both offsets, so panelWidth
			// then equals the maximum before the inset is added.
			if (panelMaxWidth != null)
			{
				textLabel.Width = panelMaxWidth - rightOffset - leftOffset;
			}

			// Without a max width, the strip hugs the label. For example, a label 180 wide gives
			// 20 + 180 + 26 = 226.
			float panelWidth = panelMaxWidth ?? (leftOffset + (float) textLabel.Size.Width + rightOffset);
			panelWidth += (float)YScreen.Usable.Left; // Lobby portraits (in game window netsed into a big black picture with a safe area sizes)
			var panel = new LeftClearPanel (name: "Left Clear Panel", width: panelWidth, yFromBottom: yFromBottom ?? 64.0f, parent: parent, zOrder: zOrder);
			textLabel.Parent = panel;
			textLabel.LocalPosition = new SPoint(panelWidth - rightOffset, Lang.Switch (70, en: 74, ja: 74, de: 75, fr: 75));
			textLabel.ZOrder = zOrder + 0.1f;
			panel.Offsets = rightOffset + leftOffset;
			// OriginalPosX is the strip's content width: the label width plus both offsets.
			panel.OriginalPosX = textLabel.Size.Width + panel.Offsets;
			textLabel.MakeClickable (onClick);

			// The panel starts off the left edge and becomes visible only through one of the
			// animate-in methods.
			panel.MoveOffScreenLeft ();

			return panel;
		}

		/// <summary>
		/// Blue counterpart of CreateSilverLeft. Here the label is handed to the LeftClearPanel
		/// constructor as well as being parented to the panel.
		/// </summary>
		public static ClearPanel CreateLeft (Action onClick, string text, float? panelMaxWidth = null, 
		    float? inPanelRightOffset = null, float? inPanelLeftOffset = null, float? yFromBottom = null, IInstance parent = null, float zOrder = 0.0f)
		{
			var rightOffset = (inPanelRightOffset ?? 20.0f) + 6.0f; // gap between start of image and start of button (without 6px left inset for button)
			var leftOffset = inPanelLeftOffset ?? 20.0f;
			var textLabel = Label.Create (text, text, Styles.TitleBlue, textAnchor: TextAnchor2.BaselineRight, alignment: TextAlignment2.Right, fontSize: 72, leading: 4.32f);
			if (panelMaxWidth != null)
			{
				textLabel.Width = panelMaxWidth - rightOffset - leftOffset;
			}

			float panelWidth = panelMaxWidth ?? (leftOffset + (float) textLabel.Size.Width + rightOffset);
			panelWidth += (float)YScreen.Usable.Left; // Lobby portraits (in game window netsed into a big black picture with a safe area sizes)
			var panel = new LeftClearPanel ("Left Clear Panel", panelWidth, yFromBottom ?? 64.0f, textLabel, parent, zOrder);
			textLabel.Parent = panel;
			textLabel.LocalPosition = new SPoint(panelWidth - rightOffset, Lang.Switch (70, en: 74, ja: 74, de: 75, fr: 75));
			textLabel.ZOrder = zOrder + 0.1f;
			panel.Offsets = rightOffset + leftOffset;
			panel.OriginalPosX = textLabel.Size.Width + panel.Offsets;
			textLabel.MakeClickable (onClick);

			panel.MoveOffScreenLeft ();

			return panel;
		}

		/// <summary>
		/// Mirror of CreateLeft. The default offsets are swapped (20 on the right, 26 on the left),
		/// and the label is anchored baseline-left at x = leftOffset.
		/// </summary>
		public static ClearPanel CreateRight(Action onClick, string text, float? panelMaxWidth = null, 
		    float? inPanelRightOffset = null, float? inPanelLeftOffset = null, float? yFromBottom = null, IInstance parent = null, float zOrder = 0.0f)
		{
			var rightOffset = inPanelRightOffset ?? 20.0f;
			var leftOffset = inPanelLeftOffset ?? 26.0f;

			var textLabel = Label.Create (text, text, Styles.TitleBlue, textAnchor: TextAnchor2.BaselineLeft, alignment: TextAlignment2.Left, fontSize: 72, leading: 4.32f);
			if (panelMaxWidth != null)
			{
				textLabel.Width = panelMaxWidth - rightOffset - leftOffset;
			}

			float panelWidth = panelMaxWidth ?? (leftOffset + (float) textLabel.Size.Width + rightOffset);
			// The right safe-area width is added to the panel width. Because the label is placed
			// from the left edge, the extra width lies past the text on the right.
			var panel = new RightClearPanel("Right Clear Panel", YScreen.RightSafeArea + panelWidth, yFromBottom ?? 64.0f, textLabel, parent, zOrder);
			textLabel.Parent = panel;
			textLabel.LocalPosition = new SPoint(leftOffset, Lang.Switch (70, en: 74, ja: 74, de: 75, fr: 75));
			textLabel.ZOrder = zOrder + 0.1f;
			panel.Offsets = rightOffset + leftOffset;
			panel.OriginalPosX = textLabel.Size.Width + panel.Offsets;
			textLabel.MakeClickable (onClick);

			// The panel starts off the right edge until it is animated in.
			panel.MoveOffScreenRight ();

			return panel;
		}

		/// <summary>
		/// Silver variant of the capped CreateRight; its layout steps are the same.
		/// </summary>
		public static ClearPanel CreateSilverRight(Action onClick, string text, float? panelMaxWidth = null, 
		                                           float? inPanelRightOffset = null, float? inPanelLeftOffset = null, float? yFromBottom = null, IInstance parent = null, float zOrder = 0.0f)
		{
			var rightOffset = inPanelRightOffset ?? 20.0f;
			var leftOffset = inPanelLeftOffset ?? 26.0f;

			var textLabel = Label.Create(text, text, Styles.TitleSilver, textAnchor: TextAnchor2.BaselineLeft, alignment: TextAlignment2.Left, fontSize: 72, leading: 4.32f);
			if (panelMaxWidth != null)
			{
				textLabel.Width = panelMaxWidth - rightOffset - leftOffset;
			}

			float panelWidth = panelMaxWidth ?? (leftOffset + (float) textLabel.Size.Width + rightOffset);
			var panel = new RightClearPanel("Right Clear Panel", YScreen.RightSafeArea + panelWidth, yFromBottom ?? 64.0f, textLabel, parent, zOrder);
			textLabel.Parent = panel;
			textLabel.LocalPosition = new SPoint(leftOffset, Lang.Switch (70, en: 74, ja: 74, de: 75, fr: 75));
			textLabel.ZOrder = zOrder + 0.1f;
			panel.Offsets = rightOffset + leftOffset;
			panel.OriginalPosX = textLabel.Size.Width + panel.Offsets;
			textLabel.MakeClickable (onClick);

			panel.MoveOffScreenRight ();

			return panel;
		}

		/// <summary>
		/// Leading scales linearly with the font size, so it matches 4.32 at 72. For example, 36
		/// gives 2.16.
		/// </summary>
		public static ClearPanel CreateRight(Action onClick, string text, float fontSize, float? inPanelRightOffset = null, float? inPanelLeftOffset = null, float? yFromBottom = null, IInstance parent = null, float zOrder = 0.0f)
		{
			var rightOffset = inPanelRightOffset ?? 20.0f;
			var leftOffset = inPanelLeftOffset ?? 26.0f;

			var textLabel = Label.Create (text, text, Styles.TitleBlue, fontSize: fontSize, textAnchor: TextAnchor2.BaselineLeft, alignment: TextAlignment2.Left, leading: 4.32f * fontSize / 72.0f);

			float panelWidth = (leftOffset + (float) textLabel.Size.Width + rightOffset);
			var panel = new RightClearPanel("Right Clear Panel", YScreen.RightSafeArea + panelWidth, yFromBottom ?? 64.0f, textLabel, parent, zOrder);
			textLabel.Parent = panel;
			textLabel.LocalPosition = new SPoint(leftOffset, Lang.Switch (70, en: 74, ja: 74, de: 75, fr: 75));
			textLabel.ZOrder = zOrder + 0.1f;
			panel.Offsets = rightOffset + leftOffset;
			panel.OriginalPosX = textLabel.Size.Width + panel.Offsets;
			textLabel.MakeClickable (onClick);

			panel.MoveOffScreenRight ();

			return panel;
		}

		#endregion

		#region Private Fields

		/// <summary>
		/// Owned by this panel and disposed in OnDispose.
		/// </summary>
		private readonly Graphic background;

		/// <summary>
		/// Bottom margin that the constructor uses to align the panel.
		/// </summary>
		protected readonly float yFromBottom;

		#endregion

		#region Protected Properties

		/// <summary>
		/// Set only by the factories after construction, so it stays 0 until a factory assigns it.
		/// </summary>
		protected float OriginalPosX { get; private set; }

		/// <summary>
		/// Total non-text horizontal padding recorded by the factories.
		/// </summary>
		protected float Offsets { get; private set; }

		/// <summary>
		/// Glowstick side gap; only the dual factory sets it, so it is 0 on every other panel.
		/// </summary>
		protected float GraphicOffset { get; private set; }

		/// <summary>
		/// Only the dual factory sets this, so it is null on single-label panels.
		/// </summary>
		protected Graphic GlowStick { get; private set; }

		#endregion

		#region Public Properties

		/// <summary>
		/// Only the dual factory sets this, so it is 0 on single-label panels.
		/// </summary>
		public float FontSize { get; private set; }

		#endregion

		#region Constructor

		/// <summary>
		/// CreateBackgroundPlane runs inside the base constructor, before the subclass constructor
		/// body, so the override cannot depend on state that body assigns.
		/// </summary>
		protected ClearPanel(string name, float width, float yFromBottom, IInstance parent = null, float zOrder = 0.0f)
			: base(name: name, parent: parent, zOrder: zOrder)
		{
			this.yFromBottom = yFromBottom;

			// Strip height is fixed at 98 whatever the font size; only the width varies.
			Size = new SSize(width, 98);
			var material = Graphic.StandardMaterial(Assets.Textures.Atlases.Panels.ClearAtlas, Assets.Shaders.AlphaSelfIllumAlphaCombine);
			var mesh = CreateBackgroundPlane(material.TextureSize());

			// Note: background is not arranged as a grid-panel (to allow for round corners etc.)
			background = Graphic.Create(material, mesh, Size, name: "Background", parent: this);

			// The panel starts disabled, so nothing shows before a factory or caller positions and
			// animates it.
			Disable();
			// Aligns the panel's bottom with the screen using yFromBottom as the margin.
			this.BottomAlignWithScreen(margin: yFromBottom);
		}

		#endregion

		#region Protected Methods

		protected override void OnDispose()
		{
			// Releases the background graphic before the base teardown runs.
			background.DisposeIfNotNull();
			base.OnDispose();
		}

		#endregion

		#region Public Abstract Methods

		public abstract void UpdateText(string text);

		public abstract void UpdateTexts(string[] texts);

		public abstract ClearPanel AnimateIn(float delay = 0.0f, float time = 0.4f, bool resetPos = true, Action onComplete = null);
		
		public abstract ClearPanel AnimateInUpwards(float delay = 0.0f, float time = 0.4f, Action onComplete = null);

		public abstract ClearPanel AnimateOut(float delay = 0.0f, float time = 0.4f);

		/// <summary>
		/// Slides the panel below the screen after the given delay and time. It returns this so
		/// calls can be chained.
		/// </summary>
		public ClearPanel AnimateOutDownwards(float delay = 0.0f, float time = 0.4f)
		{
			this.MoveOffScreenBot(delay: delay, time: time);
			return this;
		}

		/// <summary>
		/// Fades to fully transparent; onComplete is passed through to FadeTo.
		/// </summary>
		public ClearPanel FadeOut(float delay = 0.0f, float time = 0.4f, Action onComplete = null)
		{
			this.FadeTo(0.0f, delay: delay, time: time, onComplete: onComplete);
			return this;
		}

		/// <summary>
		/// Each subclass supplies the background mesh from the clear atlas texture size.
		/// </summary>
		protected abstract Mesh CreateBackgroundPlane(Size textureSize);

		#endregion

		#region Other Methods
		/// <summary>
		/// Splits the width left after the offsets among the labels in proportion to their measured
		/// widths. For example, widths of 300 and 100 with 200 available give 150 and 50. An empty
		/// array returns an empty array.
		/// </summary>
		protected static float[] CalculateWidth(Label[] textLabels, float panelWidth, float offsets)
		{
			var fullWidth = textLabels.Sum(t => t.Size.Width);
			var availableWidth = panelWidth - offsets;
			var ret = new float[textLabels.Length];
			for(int i = 0; i < textLabels.Length; i++)
			{
				var textPart = textLabels[i].Size.Width / fullWidth;
				ret[i] = availableWidth * textPart;
			}
			return ret;
		}

		#endregion
	}
}
