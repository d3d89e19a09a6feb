/*
 * Extends ScreenFactory so that the language options screen and the online lobby use this
 * program's own types. The constructor swaps in a nested QPD multiplayer factory and a
 * TempWidgetFactory. CreateOptionsLanguage wraps a fresh PPD list in a TRE screen, and QPD builds
 * each online lobby from an EOD game, an OPD holder and an NPD screen.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using Dalvitro.Unity.TTT.Multiplayer;
    using Dalvitro.Unity.TTT.UI;

    //=====================================================================================================================
    public sealed class RPD : ScreenFactory
    {
        //=================================================================================================================
        public RPD(XMF a)
            : base(a)
        {
            // QPD gets the multiplayer and arena settings from the same XMF passed to the base.
            Multiplayer = new RPD.QPD(a.Multiplayer, a.Arena);
            TempWidgets = new TempWidgetFactory(a.Widget, a.Common);
        }

        //=================================================================================================================
        public override IW CreateOptionsLanguage(Action prepareToReturnToParentMenu, Action returnToParentMenu)
        {
            // A new list is built on each call, so the disabled languages are re-read every time.
            var holder = new PPD();

            // The strategy takes the list's NB and both return callbacks; TRE receives the list,
            // the strategy and the OptionsLanguage text.
            var strategy = new PRE(holder.NB, prepareToReturnToParentMenu, returnToParentMenu);
            return new TRE(holder, strategy, this.translations.OptionsLanguage);
        }

        //=================================================================================================================
        protected sealed class QPD : ScreenFactory.MultiplayerScreenFactory
        {
            public QPD(YMF a, HUE b)
                : base(a, b) { }

            public override GZ CreateOnlineLobby(WV backButton, KX player1, DAB playerCard, Action onDiscoveryAborted, Action<XAB> onPairedAsHost, Action<WAB> onPairedAsGuest, HU matchMaker)
            {
                // The game is built from player1 and the three discovery and pairing callbacks.
                var game = EOD.DE(player1, onDiscoveryAborted, onPairedAsHost, onPairedAsGuest);
                var holder = new OPD(player1);

                // NPD receives the Lobby translations and the caller's back button and player
                // card, along with a holder built from the same player1.
                return new NPD(holder, game, this.translations.Lobby, backButton, playerCard);
            }
        }
    }
    //=====================================================================================================================
}
