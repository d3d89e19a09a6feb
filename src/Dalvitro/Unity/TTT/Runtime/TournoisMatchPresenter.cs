/*
 * Builds and drives a tournament match overlay from Gpf text, sprite and icon elements. The
 * constructor subscribes to card-loaded messages. Init creates the main group and its content: the
 * player cards, the round display, points, timeout icons and names. Reset creates a timeout icon
 * and two score texts at a given offset. Init and Reset must both run before ShowTimeOut or
 * HideTimeOut, and Init must run before a card message arrives, because those members use elements
 * that these two methods create.
 */
using Lanrimex;
using System;
using Dalvitro.Unity;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TournoisMatchPresenter : DemoBasePresenter
    {
        readonly TournoisMatch _match;
        /// <summary>
        /// The stop callback given to GpfAnimator.HideOnStop for each element created in Reset.
        /// </summary>
        readonly Action        _onStop;
        readonly TournoisView  _view;
        /// <summary>
        /// Holds the two card-loaded subscriptions, which Dispose ends.
        /// </summary>
        readonly Bucket        _bucket;
        /// <summary>
        /// These elements stay null until Reset assigns them.
        /// </summary>
        AnimatedIcon _timeout;
        /// <summary>
        /// Card sprites are created in Init and replaced by the card-loaded handlers.
        /// </summary>
        GpfSprite    _player1Card;
        GpfSprite    _player2Card;
        /// <summary>
        /// The parent for everything Init builds, so showing or hiding it affects all of that
        /// content together.
        /// </summary>
        GpfGroup     _mainGpf;
        GpfText      _scoreOn;
        GpfText      _scoreOff;

        public TournoisMatchPresenter(TournoisMatch i, Action n, TournoisView o)
        {
            _match        = i;
            _onStop       = n;
            _view         = o;
            _bucket       = new Bucket();
            // Subscriptions start in the constructor, before Init has created the sprites that the
            // handlers write into.
            MessageBus.Instance.Subscribe<Player1CardLoaded>(OnPlayer1CardLoaded, _bucket);
            MessageBus.Instance.Subscribe<Player2CardLoaded>(OnPlayer2CardLoaded, _bucket);
        }

        public void Init(Gpf i, MatchTheme n)
        {
            // The group is created first because every element made after it in Init is attached
            // to _mainGpf.
            _mainGpf = GpfFunc.CreateGroup(i, 0.48f, false, 10, 13, Pos.ToScreen(new Pos(273f, 140f)), 2f, null, null, "TimeOut");
            // The two cards mirror each other: x = -88, left-aligned, with sort order -5 for
            // player 1, and x = 425, right-aligned, with sort order 4 for player 2.
            _player1Card = CreateSprite("P1PlayerCard", _match.Player1Card, -GpfMath.Round(GpfMath.Round(88f)), -5f, CanvasAlignement.Left);
            _player2Card = CreateSprite("P2PlayerCard", _match.Player2Card, GpfMath.Round(GpfMath.Round(425f)), 4f, CanvasAlignement.Right);

            CreenMiddle(_match.Round);
            GpfText.Create("Points", _match.PlayerPoint.Points, GpfColors.Light, null, GpfMath.Round(GpfMath.Round(102f)), _mainGpf, Pos.ToScreen(new Pos(176f, 78f)), null, 2f + GpfText.GetNamePointOffset(0.1f), null, null, null, null, null, GpfAlignement.BottomCenter, null, null, null, null, null, GpfMath.Round(GpfMath.Round(4f)), null, null, null, null, null, null, false);
            LoadAllPowers(n);
            // The first card is created from Player1Card and then switched to the avatar image,
            // while the second card keeps its card source.
            _player1Card.ChangeImage(_match.Player1Avatar);
        }

        /// <summary>
        /// Every position here is offset by o. The timeout icon sits at o plus (20, 11) in screen
        /// space, and both score texts sit at o plus (90, 40).
        /// </summary>
        public void Reset(Gpf i, MatchTheme n, PosSize o)
        {
            _timeout = AnimatedIcon.Create(n.Style, ImageAssets.TimeoutOff, null, "TimeOut", PosSize.Add(o, Pos.ToScreen(new Pos(20f, 11f))), null, 2f, i, 1f, IconMode.Default, 1f);
            // The two score texts have the same content and position and differ only in color
            // (Light and Highlight). Showing one and hiding the other switches the look.
            _scoreOn = GpfText.Create(_view.ScoreText.Value, _view.ScoreText.Value, GpfColors.Light, null, GpfMath.Round(GpfMath.Round(52f)), i, PosSize.Add(o, Pos.ToScreen(new Pos(90f, 40f))), null, 2f + GpfText.GetNamePointOffset(0.1f), null, null, null, GpfMath.Round(GpfMath.Round(170f)), null, GpfAlignement.BottomLeft, GpfTextAlignementX.Left, GpfTextAlignementY.Middle, null, null, null, GpfMath.Round(GpfMath.Round(3.12f)), null, null, null, null, null, null, false);
            _scoreOff = GpfText.Create(_view.ScoreText.Value, _view.ScoreText.Value, GpfColors.Highlight, null, GpfMath.Round(GpfMath.Round(52f)), i, PosSize.Add(o, Pos.ToScreen(new Pos(90f, 40f))), null, 2f + GpfText.GetNamePointOffset(0.1f), null, null, null, GpfMath.Round(GpfMath.Round(170f)), null, GpfAlignement.BottomLeft, GpfTextAlignementX.Left, GpfTextAlignementY.Middle, null, null, null, GpfMath.Round(GpfMath.Round(3.12f)), null, null, null, null, null, null, false);
            // Hiding the on-state text at the start leaves the off-state look visible.
            _scoreOn.Hide(0f);

            GpfAnimator.HideOnStop(_timeout, _onStop);
            GpfAnimator.HideOnStop(_scoreOn, _onStop);
            GpfAnimator.HideOnStop(_scoreOff, _onStop);
        }

        public void HideTimeOut()
        {
            // This is the exact reverse of ShowTimeOut: the icon is set to the off image, the
            // score look is swapped, and the whole main group is hidden.
            _timeout.Image = ImageAssets.TimeoutOff;
            _scoreOn.Hide(0f);
            _scoreOff.Show(0f);
            _mainGpf.Hide(0f);
        }

        public void SaveCards()
        {
            // The images saved are the current ones, so they include any replaced by card-loaded
            // messages.
            _match.SaveCardImages(_player1Card.Image, _player2Card.Image);
        }

        public void Dispose()
        {
            // The bucket is disposed first so a late card message cannot reach a disposed sprite.
            // Only the subscriptions and the two cards are disposed here.
            this._bucket.Dispose();
            this._player1Card.Dispose();
            this._player2Card.Dispose();
        }

        public void ShowTimeOut()
        {
            _timeout.Image = ImageAssets.TimeoutOn;
            _scoreOn.Show(0f);
            _scoreOff.Hide(0f);
            _mainGpf.Show(0f);
        }

        public void ShowInfo()
        {
            Tooltip.Show(_view.InfoText.Value, null);
        }

        /// <summary>
        /// Draws the round's game count at (176, 160), scaled down to 0.8. Right-aligned
        /// parentheses are placed around it at the round's GameBegin and GameEnd positions.
        /// </summary>
        void CreenMiddle(TournoisMatch.TournaValue i)
        {
            GpfText games = GpfText.Create("Games", i.Games, GpfColors.Light, null, GpfMath.Round(GpfMath.Round(48f)), _mainGpf, Pos.ToScreen(new Pos(176f, 160f)), null, 2f + GpfText.GetNamePointOffset(0.1f), null, null, null, null, null, GpfAlignement.BottomCenter, null, null, null, null, null, GpfMath.Round(GpfMath.Round(2f)), null, null, null, null, null, null, false);
            games.Scale *= 0.8f;
            GpfText.Create("LeftParenthesis", "(", GpfColors.Light, null, GpfMath.Round(GpfMath.Round(48f)), _mainGpf, Pos.ToScreen(i.GameBegin), null, 2f + GpfText.GetNamePointOffset(0.1f), null, null, null, null, null, GpfAlignement.BottomRight, null, null, null, null, null, GpfMath.Round(GpfMath.Round(2f)), null, null, null, null, null, null, false);
            GpfText.Create("RightParenthesis", ")", GpfColors.Light, null, GpfMath.Round(GpfMath.Round(48f)), _mainGpf, Pos.ToScreen(i.GameEnd), null, 2f + GpfText.GetNamePointOffset(0.1f), null, null, null, null, null, GpfAlignement.BottomRight, null, null, null, null, null, GpfMath.Round(GpfMath.Round(2f)), null, null, null, null, null, null, false);
        }

        /// <summary>
        /// Places a card at x = o and a fixed y of 218, under _mainGpf. It then applies the color
        /// change and sets sort order p.
        /// </summary>
        GpfSprite CreateSprite(string i, SpriteSource n, float o, float p, CanvasAlignement q)
        {
            GpfSprite r = GpfSpriteFunc.CreateSprite(n, i, new PosSize(o, GpfMathY.Round(GpfMathY.Round(218f))), _mainGpf, 2f, q);
            GpfEffects.ChangeColor(r, 0.76f, 0.76f, 1f);
            GpfEffects.ChangeSortOrder(r, p);
            return r;
        }

        /// <summary>
        /// Creates one static timeout-remaining icon per player, at x = 121 and x = 231 with y =
        /// 243, and each player's bold name at x = 131 and x = 231 with y = 355. Each name text
        /// uses the name itself as its identifier.
        /// </summary>
        void LoadAllPowers(MatchTheme i)
        {
            GpfFunc.CreateIconAsset(_mainGpf, ImageAssets.TimeoutRemaining, i.Style, IconMode.Static, 2f, Pos.ToScreen(new Pos(121f, 243f)), "P1TimeOutsRemaining Icon");
            GpfFunc.CreateIconAsset(_mainGpf, ImageAssets.TimeoutRemaining, i.Style, IconMode.Static, 2f, Pos.ToScreen(new Pos(231f, 243f)), "P2TimeOutsRemaining Icon");
            GpfText.Create(_match.Player1Name, _match.Player1Name, null, GpfRes.Fonts.Bold, GpfMath.Round(GpfMath.Round(46f)), _mainGpf, Pos.ToScreen(new Pos(131f, 355f)), null, 2f + GpfText.GetNamePointOffset(0.1f), null, null, null, GpfMath.Round(GpfMath.Round(80f)), null, GpfAlignement.BottomCenter, GpfTextAlignementX.Center, GpfTextAlignementY.Middle, null, null, null, GpfMath.Round(GpfMath.Round(4.6f)), null, null, null, null, null, null, false);
            GpfText.Create(_match.Player2Name, _match.Player2Name, null, GpfRes.Fonts.Bold, GpfMath.Round(GpfMath.Round(46f)), _mainGpf, Pos.ToScreen(new Pos(231f, 355f)), null, 2f + GpfText.GetNamePointOffset(0.1f), null, null, null, GpfMath.Round(GpfMath.Round(80f)), null, GpfAlignement.BottomCenter, GpfTextAlignementX.Center, GpfTextAlignementY.Middle, null, null, null, GpfMath.Round(GpfMath.Round(4.6f)), null, null, null, null, null, null, false);
        }

        void OnPlayer1CardLoaded(Player1CardLoaded i)
        {
            // The new image replaces the one on the existing sprite and does not create a new
            // element.
            _player1Card.ChangeImage(i.Image);
        }

        void OnPlayer2CardLoaded(Player2CardLoaded i)
        {
            _player2Card.ChangeImage(i.Image);
        }
    }
}
