/*
 * Builds a sliding dialog: a black panel inside an overlay group, with a Content page that renders
 * into it, and the group is tweened vertically on and off screen. The group starts parked off
 * screen. OpenDown and OpenUp place it above or below the screen and slide it to its resting
 * position, then mark it in position and push a back handler. Closing slides it away and pops that
 * handler before telling the content it closed. SwapContent replaces the page in place, and Update
 * does the same only after the old page finishes hiding.
 */
using System;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using JetBrains.Annotations;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;
using Lanrimex.Core.Extensions;
using EaseType = iTween.EaseType;
using Layer = Dalvitro.Unity.Layer;

namespace Dalvitro.Unity.TTT.UI.Widget
{
    public sealed class Dialogue : OverlayGroup
    {
        private readonly INativeBackListener backListener;
        private readonly Point defaultClosePos;
        private readonly Point defaultIconPos;

        private readonly Panel panel;
        private readonly int panelWidth;
        private readonly Point position;
        private readonly float zOrder;

        private Content content;
        private bool panelInPosition;

        public static Dialogue Create(
            int panelWidth, int panelHeight, Content content, Point? position = null,
            IInstance parent = null, Layer layer = null, float zOrder = 0f, string name = "Dialogue")
        {
            return new Dialogue(name, null, parent, layer, zOrder, panelWidth, panelHeight, content, position);
        }

        private Dialogue(
            string name, Size? size, IInstance parent, Layer layer, float zOrder,
            int panelWidth, int panelHeight, Content content, Point? position = null)
            : base(name, size, position, parent, layer, zOrder)
        {
            backListener = SL.Get<INativeBackListener>();
            panel = ScreenComponents.AddBlackPanel(this, panelWidth, panelHeight, new Point(), 0f);
            // Moves the group a full screen width and height in the negative direction, out of
            // view until an open method repositions it.
            Position = new Point(-YScreen.width, -YScreen.height);

            // By default the panel is centred on screen. For example, a 1024×768 screen with a
            // 400×300 panel gives a resting position of (312, 234).
            this.position = position ?? new Point(
                YScreen.width / 2f - panel.Size.Width / 2f,
                YScreen.height / 2f - panel.Size.Height / 2f
            );

            this.zOrder = zOrder;
            this.content = content;
            this.panelWidth = panelWidth;
            // Both anchors sit at negative y relative to the panel's top. The icon is centred
            // horizontally, and the close button sits 50 SX units in from the right edge.
            defaultIconPos = new Point(panel.Size.Width / 2f, -(float)(SY)50f);
            defaultClosePos = new Point(panel.Size.Width - (float)(SX)50f, -(float)(SY)21f);
            content.Render(panel, panelWidth, defaultIconPos, defaultClosePos);
        }

        public void Close(Action oc = null)
        {
            CloseDown(oc);
        }

        [PublicAPI]
        public void CloseDown(Action oc = null)
        {
            // Slides to 150 units past the screen height over 0.4 s and leaves x unchanged.
            // OnClosed runs only after the tween completes.
            this.MoveTo(
                time: .4f,
                y: YScreen.height + (float)(SY)150f,
                easeType: EaseType.linear,
                onComplete: () => OnClosed(oc));
        }

        [PublicAPI]
        public void CloseUp(Action oc = null)
        {
            this.MoveTo(
                time: .4f,
                y: -YScreen.height,
                easeType: EaseType.linear,
                onComplete: () => OnClosed(oc));
        }

        public void Open(Action oc = null)
        {
            OpenDown(oc);
        }

        [PublicAPI]
        public void OpenDown(Action oc = null)
        {
            // Starts one screen height before y = 0, so the panel travels downward to its resting
            // y. ZOrder is reapplied on every open.
            Position = new Point(position.x, -YScreen.height);
            ZOrder = zOrder;

            this.MoveTo(
                time: .4f,
                easeType: EaseType.linear,
                y: position.y,
                onComplete: () => OnOpened(oc));
        }

        [PublicAPI]
        public void OpenUp(Action oc = null)
        {
            // Starts at the screen height, so the panel travels upward into place.
            Position = new Point(position.x, YScreen.height);
            ZOrder = zOrder;

            this.MoveTo(
                time: .4f,
                easeType: EaseType.linear,
                y: position.y,
                onComplete: () => OnOpened(oc));
        }

        /// <summary>
        /// Runs only after the open tween ends. The back handler is pushed here, and OnClosed pops
        /// the same handler.
        /// </summary>
        private void OnOpened(Action oc = null)
        {
            content.Displayed();
            panelInPosition = true;
            backListener.Push(OnBackButtonClicked);
            oc.InvokeIfNotNull();
        }

        public void SwapContent(Content newContent)
        {
            // The old page is disposed before the null check, so passing null leaves the dialog
            // with no rendered page.
            content.Dispose();
            content = null;

            content = newContent;
            if (content == null)
            {
                return;
            }

            content.Render(panel, panelWidth, defaultIconPos, defaultClosePos);
        }

        [PublicAPI]
        public void Update(Content newContent, Action openRequested = null)
        {
            // The swap waits for the current page's hide callback. If the panel is already open,
            // the new page is told it is displayed; otherwise openRequested runs instead.
            content.Hide(() =>
            {
                SwapContent(newContent);

                if (panelInPosition)
                {
                    content.Displayed();
                }
                else
                {
                    openRequested.InvokeIfNotNull();
                }
            });
        }

        private void OnBackButtonClicked()
        {
            content.BackRequested();
        }

        /// <summary>
        /// Clears panelInPosition so that a later Update invokes openRequested rather than marking
        /// the new page displayed.
        /// </summary>
        private void OnClosed(Action oc)
        {
            backListener.Pop(OnBackButtonClicked);
            content.Closed(oc);
            panelInPosition = false;
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            // Content can be null after SwapContent(null), which is why DisposeIfNotNull is used
            // here.
            content.DisposeIfNotNull();
            backListener.EnsureNot(OnBackButtonClicked);
        }
    }
}
