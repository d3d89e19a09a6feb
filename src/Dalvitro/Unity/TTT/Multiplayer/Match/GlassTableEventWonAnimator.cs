/*
 * Slides a title label holding the given text in from the right to the centre of the screen while
 * moving the watch-me object and the camera, then invokes the caller's callback 1.2 seconds later.
 * AnimateOut slides the title off to the left and then fades the arena. Prepare must run before
 * Display or AnimateOut, since both move the label it creates. Dispose releases the label and
 * ignores repeat calls.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using static Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
    public class GlassTableEventWonAnimator
    {
        #region private vars

        private readonly string text;
        private bool disposed;
        private Label title;

        #endregion

        #region private static methods

        private static Label CreateTitle(string text)
        {
            var title = Label.Create("Title", text, Styles.TitleSilver, fontSize: (SX)132f, zindex: 3f + Label.AddZIndexDebugValue(0.1f), strokeSize: (SX)4f, width: (SX)920f);
            // The label starts one and a half screen widths along. On a 1080-wide screen that is x
            // = 1620, which AnimateIn later brings to 540, half the width.
            title.X = Lanrimex.Unity.Core.YScreen.width * 1.5f;
            title.Y = (PY)150f;
            return title;
        }
        #endregion

        #region construction
        
        public GlassTableEventWonAnimator(string text)
        {
            this.text = text;
        }

        #endregion

        #region public methods

        public void Display(Action oc)
        {
            // The callback is chained after the wait, so it fires 1.2 seconds after AnimateIn
            // starts its moves and fade.
            Start.With(AnimateIn).Wait(1.2f).Then(oc).Run();
        }

        public void Dispose()
        {
            // Repeat calls return here, so the label is released only once.
            if( disposed )
            {
                return;
            }

            disposed = true;
            title.DisposeIfNotNull();
        }

        #endregion

        #region private methods

        public void Prepare()
        {
            title = CreateTitle(text);
        }

        private void AnimateIn()
        {
            var camera = Instances.Common.Camera;
            var watchMe = Instances.Common.WatchMe;
            watchMe.MoveTo(null, iTween.EaseType.easeInOutQuad, position: new Vector3(0, 4.27f, 4), time: 0.5f);
            camera.MoveTo(null, iTween.EaseType.easeInOutQuad, position: new Vector3(0, 4.57f, -6.02f), time: 0.5f);
            title.MoveTo(0.3f, iTween.EaseType.easeOutQuad, time: 0.4f, x: Lanrimex.Unity.Core.YScreen.width / 2);
            Arena.FadeTo(0.5f, 0.2f);
        }

        public IEnumerator AnimateOut()
        {
            // This is minus half a screen width, for example -540 on a 1080-wide screen. It lies
            // as far past the left edge as the start position lies past the right.
            var middle = Lanrimex.Unity.Core.YScreen.width * -0.5f;
            title.MoveTo(null, iTween.EaseType.easeInQuad, time: 0.5f, x: middle);
            // The arena fade is held back until the 0.5 second slide has had time to finish.
            yield return new WaitForSeconds(0.5f);
            Arena.FadeTo(2, 1f);
        }
        #endregion
    }
}
