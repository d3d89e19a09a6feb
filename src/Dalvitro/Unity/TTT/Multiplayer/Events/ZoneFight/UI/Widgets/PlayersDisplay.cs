/*
 * Shows the two players' flags and names in a match header. It builds a self-illuminated flag
 * material for each player from that player's flag code and puts it on the given flag objects. It
 * then creates a name label on each side. Dispose releases both materials and both labels.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using TextAlignment2 = Dalvitro.Unity.TTT.UI.Widgets.TextAlignment2;
using TextAnchor2 = Dalvitro.Unity.TTT.UI.Widgets.TextAnchor2;
using TextOverflowX = Dalvitro.Unity.TTT.UI.Widgets.TextOverflowX;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets
{
    public class PlayersDisplay : IDisposable
    {
        private readonly IMaterialis p1FlagMaterialis;
        private readonly Label p1Name;
        private readonly IMaterialis p2FlagMaterialis;
        private readonly Label p2Name;

        public PlayersDisplay ( IInstance p1Flag, IInstance p2Flag, IPlayer p1Profile, IPlayer p2Profile )
        {
            // The flag code selects the player's cell in the flag atlas. Retain here is matched by
            // Release in Dispose.
            this.p1FlagMaterialis =
                new Materialis ( Shaders.SelfIllum, Textures.Atlases.Flag ( ( int ) p1Profile.FlagCode ) ).Retain();

            this.p2FlagMaterialis =
                new Materialis ( Shaders.SelfIllum, Textures.Atlases.Flag ( ( int ) p2Profile.FlagCode ) ).Retain();

            p1Flag.AddMaterial ( this.p1FlagMaterialis );
            p2Flag.AddMaterial ( this.p2FlagMaterialis );

            // Player 1's name sits at x 200, anchored and aligned left. Overflow is hidden, so
            // names wider than 160 are clipped.
            this.p1Name = Label.Create ( p1Profile.Name, p1Profile.Name, null, Fonts.CooperBlackBt, 38.SX(),
                position: new Point ( (PX)200, 46.SY() ), zindex: 1f + Label.AddZIndexDebugValue ( 0.1f ),
                color: Color.white,
                textAnchor: TextAnchor2.MiddleLeft, alignment: TextAlignment2.Left, overflowX: TextOverflowX.Hidden,
                width: 160.SX(), leading: 3.SX() );

            // Player 2 mirrors player 1 at x 760, with right anchor and alignment, so the two
            // names read outward from the centre.
            this.p2Name = Label.Create ( p2Profile.Name, p2Profile.Name, null, Fonts.CooperBlackBt, 38.SX(),
                position: new Point ( (PX)760, 46.SY() ), zindex: 1f + Label.AddZIndexDebugValue ( 0.1f ),
                color: Color.white,
                textAnchor: TextAnchor2.MiddleRight, alignment: TextAlignment2.Right, overflowX: TextOverflowX.Hidden,
                width: 160.SX(), leading: 3.SX() );
        }

        public void Dispose()
        {
            this.p1FlagMaterialis.Release();
            this.p2FlagMaterialis.Release();
            this.p1Name.Dispose();
            this.p2Name.Dispose();
        }
    }
}
