/*
 * Builds the in-game pause menu. The constructor lays out a frame of foreground and background
 * atlas sprites under the given parent instance. It then has the first three tabs create their
 * headers and bodies, and marks tab 0 as current without enabling it. Displayed readies and
 * enables the current tab. Each SwitchToTab method swaps the highlighted tab-strip sprite,
 * disables the old tab and enables the new one. Dispose reports a shop close when the current tab
 * is a SkinTab that allows it, then disposes every tab in the array.
 */
using System;
using Dalvitro.Unity.Widgets;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.UI.Atlases;
using Dalvitro.Unity.TTT.UI.BatSkinSelector.Tab;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Atlases;

namespace Dalvitro.Unity.TTT.UI.InGameMenu
{
    public class InGameMenuView
        : IDisposable
    {
        /// <summary>
        /// The constructor and the switch methods index 0 to 2, so the array needs at least three
        /// entries; Dispose walks all of them.
        /// </summary>
        readonly IInGameMenuTab[] tabs;
        readonly Graphic tabsGraphic;
        /// <summary>
        /// Starts as tabs[0]; Disable, Displayed, UpdateTicker and SwitchToTab all act on whichever
        /// tab this holds.
        /// </summary>
        IInGameMenuTab currentTab;

        public InGameMenuView(IInstance instance, IMaterialis backgroundMaterial, IMaterialis foregroundMaterial, IInGameMenuTab[] tabs)
        {
            this.tabs = tabs;

            Graphic.Create(
                foregroundMaterial.Material
                , PauseScreenForegroundAtlas.LeftTop
                , name: "LeftTop"
                , position: new SPoint(x: 22, y: 2)
                , zOrder: 1
                , parent: instance);

            // The top edge repeats one sprite at x 152, 352 and 552, a 200-unit step, between
            // LeftTop at 22 and RightTop at 752.
            Graphic.Create(
                foregroundMaterial.Material
                , PauseScreenForegroundAtlas.TopRepeat
                , name: "TopRepeat1"
                , position: new SPoint(x: 152, y: 2)
                , zOrder: 1
                , parent: instance);

            Graphic.Create(
                foregroundMaterial.Material
                , PauseScreenForegroundAtlas.TopRepeat
                , name: "TopRepeat2"
                , position: new SPoint(x: 352, y: 2)
                , zOrder: 1
                , parent: instance);

            Graphic.Create(
                foregroundMaterial.Material
                , PauseScreenForegroundAtlas.TopRepeat
                , name: "TopRepeat3"
                , position: new SPoint(x: 552, y: 2)
                , zOrder: 1
                , parent: instance);

            Graphic.Create(
                foregroundMaterial.Material
                , PauseScreenForegroundAtlas.RightTop
                , name: "RightTop"
                , position: new SPoint(x: 752, y: 2)
                , zOrder: 1
                , parent: instance);

            Graphic.Create(
                foregroundMaterial.Material
                , PauseScreenForegroundAtlas.TopLeft
                , name: "TopLeft"
                , position: new SPoint(x: 0, y: 0)
                , zOrder: 1
                , parent: instance);

            Graphic.Create(
                foregroundMaterial.Material
                , PauseScreenForegroundAtlas.TopRight
                , name: "TopRight"
                , position: new SPoint(x: 882, y: 0)
                , zOrder: 1
                , parent: instance);

            // The side pieces start at y 200 and are stretched by a local Y scale of 488 to fill
            // the vertical span.
            Graphic.Create(
                    foregroundMaterial.Material
                    , PauseScreenForegroundAtlas.MidLeftStretcher
                    , name: "MidLeftStretcher"
                    , position: new SPoint(x: 0, y: 200)
                    , zOrder: 1
                    , parent: instance)
                .SetLocalScaleY( (SY)488f );

            Graphic.Create(
                    foregroundMaterial.Material
                    , PauseScreenForegroundAtlas.MidRightStretcher
                    , name: "MidRightStretcher"
                    , position: new SPoint(x: 882, y: 200)
                    , zOrder: 1
                    , parent: instance)
                .SetLocalScaleY( (SY)488f );

            // Six background tiles stacked 97 units apart, so y runs 157, 254, 351, 448, 545 and
            // 642.
            for (var i = 0; i < 6; i++)
            {
                var nameN = "RepeatingTile" + i;
                Graphic.Create(
                    backgroundMaterial.Material
                    , PauseScreenBackgroundAtlas.RepeatingTile
                    , name: nameN
                    , position: new SPoint(x: 22, y: 157 + i * 97)
                    , zOrder: 1
                    , parent: instance);
            }

            // Kept in a field because the tab strip is one sprite whose variant (Tab0On, Tab1On,
            // Tab2On) marks the active tab; it starts on Tab0On to match currentTab.
            tabsGraphic = Graphic.Create(
                backgroundMaterial.Material
                , PauseScreenBackgroundAtlas.Tab0On
                , name: "Tabs"
                , position: new SPoint(x: 22, y: 28)
                , zOrder: 1
                , parent: instance);

            // Headers sit at x 20, 297 and 588 on y 30, and every header is created before any
            // body.
            tabs[0].CreateHeader(instance, foregroundMaterial, new SPoint(x: 20, y: 30));
            tabs[1].CreateHeader(instance, foregroundMaterial, new SPoint(x: 297, y: 30));
            tabs[2].CreateHeader(instance, foregroundMaterial, new SPoint(x: 588, y: 30));

            tabs[0].CreateBody(instance, foregroundMaterial);
            tabs[1].CreateBody(instance, foregroundMaterial);
            tabs[2].CreateBody(instance, foregroundMaterial);
            // Tab 0 is only selected here, not enabled; its Enable call happens in Displayed.
            currentTab = tabs[0];
        }

        public void Disable()
        {
            currentTab.Disable();
        }

        public void Displayed()
        {
            // The tab is told it is displayed and has its ticker refreshed before Enable is called
            // on it.
            currentTab.Displayed();
            currentTab.UpdateTicker();
            currentTab.Enable();
        }

        public void Dispose()
        {
            // For tabs that are not a SkinTab the cast gives null, and the ?? false skips
            // tracking.
            if ((currentTab as SkinTab)?.CanTrackShopClose ?? false)
            {
                Track.ShopClosed();
            }

            foreach (var t in tabs)
            {
                t.Dispose();
            }
        }

        public void SwitchToTab0()
        {
            tabsGraphic.Sprite = PauseScreenBackgroundAtlas.Tab0On;
            SwitchToTab(0);
        }

        public void SwitchToTab1()
        {
            tabsGraphic.Sprite = PauseScreenBackgroundAtlas.Tab1On;
            SwitchToTab(1);
        }

        public void SwitchToTab2()
        {
            tabsGraphic.Sprite = PauseScreenBackgroundAtlas.Tab2On;
            SwitchToTab(2);
        }

        public void UpdateTicker()
        {
            currentTab.UpdateTicker();
        }

        /// <summary>
        /// There is no check against the current index. Switching to the tab already shown disables
        /// it, re-enables it and still plays the sound effect.
        /// </summary>
        void SwitchToTab(int i)
        {
            currentTab.Disable();
            currentTab = tabs[i];
            currentTab.Enable();
            Effects.DisplayBatDetails().Play();
        }
    }
}
