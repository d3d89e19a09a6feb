/*
 * Runs the trophy-on-table sequence from properties that its owner must set before AnimateIn.
 * AnimateIn swings the watch object, the camera and the title toward one side and slides the
 * table. It then drops the trophy with a bounce while a ShadowAnimator follows it, moves to
 * positions supplied by the strategy, calls the scorer's KnockMachineOff and fades in the second
 * title. Only then does it enable input and the continue button. AnimateOut slides the titles
 * away, stops the camera sway, fades the arena and then calls the given action.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using UI=Dalvitro.Unity.TTT.UI;
using UnityEngine;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public class TrophyOnTableAnimator : IDisposable
    {
        private readonly SimpleScoreCard scoreCard;
        private readonly TableScorer scorer;
        private readonly ITournamentWonAnimationStrategy strategy;
        private ShadowAnimator shadowAnimator;

        public TrophyOnTableAnimator (TableScorer scorer, SimpleScoreCard scoreCard, ITournamentWonAnimationStrategy strategy)
        {
            this.scorer = scorer;
            this.scoreCard = scoreCard;
            this.strategy = strategy;
        }

        public ClearPanel ContinueButton { get; set; }
        
        public float SideMultiplier { get; set; }

        public IInstance Shadow { get; set; }

        public IOverlay Title1 { get; set; }

        public IOverlay Title2 { get; set; }

        public Vector3 TitleScale { get; set; }

        public IInstance Trophy { get; set; }

        public IEnumerator AnimateIn()
        {
            shadowAnimator = new ShadowAnimator(Shadow, Trophy);
            
            var camera = Instances.Common.Camera;
            var watchMe = Instances.Common.WatchMe;
            // SideMultiplier mirrors every X position and the table slide. For example, with s =
            // -1 the first camera target is x = -2.525 and the table moves to x = 1.
            var s = SideMultiplier;
            var sec = 0.8f;
            var pauseSec = 0.4f;
            var titleY = (SY) Resolution.SwitchAR(60, 110);
            watchMe.MoveTo(easeType: iTween.EaseType.easeInOutQuad, time: sec, position: new Vector3(5.176f * s, 2.709f, 0.079f));
            camera.MoveTo(easeType: iTween.EaseType.easeInOutQuad, time: sec, position: new Vector3(2.525f * s, 3.286f, -0.75f));
            Title1.MoveTo(easeType: iTween.EaseType.linear, time: sec, y: (PY) 150f);
            Title1.ScaleTo(scale: TitleScale, time: sec);
            
            Environment.Arena.FadeTo(sec*0.7f,0.2f);
            yield return new WaitForSeconds(pauseSec);

            Environment.Table.MoveTo(easeType: iTween.EaseType.linear, time:pauseSec, x: 1*-s);
            
            yield return new WaitForSeconds(0.8f);
            
            // The shadow animator runs from Start until the trophy's bounce tween finishes, when
            // its onComplete stops it.
            Trophy.MoveTo(easeType: iTween.EaseType.easeOutBounce, time: 1.3f, y: 2.269f, onComplete: () =>
            {
                shadowAnimator.Stop();
            });
            shadowAnimator.Start();

            watchMe.MoveTo(easeType: iTween.EaseType.easeInOutQuad, time: sec, position:strategy.GetWatchMePosition(s));
            camera.MoveTo(easeType: iTween.EaseType.easeInOutQuad, time: sec, position: strategy.GetCameraPosition(s));
            Title1.MoveTo(easeType: iTween.EaseType.linear, time: sec, y: titleY);
            
            yield return new WaitForSeconds(0.1f);
            scorer.KnockMachineOff(s);
            
            // Title2 is optional. When present, it is placed at titleY plus title1's height plus
            // an offset that depends on aspect ratio, then faded in after 0.3 s.
            if(Title2!=null)
            {
                var offsetY = (SY) Resolution.SwitchAR(-10, 4);
                Title2.Y = (SY) titleY + Title1.Size.Height + offsetY;
                Title2.FadeTo(1f, time: 0.5f, delay: 0.3f);
            }
            
            yield return new WaitForSeconds(sec);
            
            Instances.Common.CameraFollowGrp.StartSwaying();
            // Input disabled by the owner's Display is enabled again only here, after the whole
            // sequence.
            Context.Input.Enable();
            ContinueButton.AnimateIn();
        }

        public IEnumerator AnimateOut (Action onComplete)
        {
            ContinueButton.AnimateOut();
            // Title1 leaves to the left by a full screen width, while title2 leaves to the right.
            Title1.MoveTo(time: 0.5f, x: -YScreen.width);
            if(Title2!=null)
            {
                Title2.MoveTo(time: 0.5f, x: Title2.X + YScreen.width);
            }
            
            yield return new WaitForSeconds(0.5f);

            Instances.Common.CameraFollowGrp.StopSwaying();
            Environment.Arena.FadeTo(2f, 1f);
            
            yield return new WaitForSeconds(0.5f);
            // Runs after the two half-second waits, once the arena fade has started.
            onComplete();
        }

        public void Dispose()
        {
            // shadowAnimator exists only once AnimateIn has run, hence the null-safe dispose.
            shadowAnimator.DisposeIfNotNull();
        }

        public void UpdateTableScorer()
        {
            scorer.Update(scoreCard);
        }
    }
}
