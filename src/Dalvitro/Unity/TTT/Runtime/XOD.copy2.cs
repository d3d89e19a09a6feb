/*
 * Sets its Multiplayer factory to a WOD, whose CreateOnlineLobby returns a UOD built from MND.DE's
 * presenter, a new VOD for player1 and the Lobby translations. The TempWidgets factory is also set
 * here.
 */
namespace Dalvitro.Unity.TTT.Runtime
{

using System;

public sealed class XOD : Dalvitro.Unity.TTT.UI.ScreenFactory {

public XOD(IKF translations) : base(translations) {
Multiplayer = new WOD(translations.Multiplayer, translations.Arena);
TempWidgets = new Dalvitro.Unity.TTT.UI.ScreenFactory.TempWidgetFactory(translations.Widget, translations.Common);
}

protected sealed class WOD : Dalvitro.Unity.TTT.UI.ScreenFactory.MultiplayerScreenFactory {

public WOD(JKF translations, ORE arena) : base(translations, arena) {}

/// <summary>
/// backButton and playerCard are passed straight into the UOD.
/// </summary>
public override PZ CreateOnlineLobby(KW backButton, ZX player1, MAB playerCard, Action onDiscoveryAborted, Action<GBB> onPairedAsHost, Action<FBB> onPairedAsGuest, VU matchMaker) {
IND presenter = MND.DE(player1, onDiscoveryAborted, onPairedAsHost, onPairedAsGuest);
VOD profile = new VOD(player1);
return new UOD(profile, presenter, translations.Lobby, backButton, playerCard);
}

}

}

}
