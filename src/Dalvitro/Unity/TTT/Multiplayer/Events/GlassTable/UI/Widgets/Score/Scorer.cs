/*
 * Builds the glass table's score display: two retained materials, the percentage bar and both
 * players' score readouts. Setting either player's points updates that readout and then redraws
 * the bar from both totals. Dispose releases the two materials.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI.Widgets.Score
{
    public class Scorer : IDisposable
    {
        readonly IMaterialis scoreMaterialis;
        readonly P1Score p1Score;
        readonly P2Score p2Score;
        readonly PercentageBar percentageBar;
        readonly IMaterialis percentageMaterialis;

        public Scorer(IInstance table)
        {
            // Both materials are retained here and released in Dispose.
            scoreMaterialis = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Atlases.GlassTableAtlas).Retain();
            percentageMaterialis = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.GlassTable.Percentage).Retain();
            percentageMaterialis.RenderQueue += 56;
            percentageBar = new PercentageBar(table.FindChild("percentageBar"), percentageMaterialis);
            // Both readouts are built with the same score material, which PlayerScore keeps in a
            // static field.
            p1Score = new P1Score(table, scoreMaterialis);
            p2Score = new P2Score(table, scoreMaterialis);
        }

        public void Dispose()
        {
            scoreMaterialis.ReleaseIfNotNull();
            percentageMaterialis.ReleaseIfNotNull();
        }

        public void SetP1Points(uint points)
        {
            p1Score.SetPoints(points);
            SetBar();
        }

        public void SetP2Points(uint points)
        {
            p2Score.SetPoints(points);
            SetBar();
        }

        /// <summary>
        /// The bar always uses both stored totals, so setting one player's points redraws the split
        /// against the other player's last total.
        /// </summary>
        void SetBar()
        {
            percentageBar.SetBar(p1Score.Total, p2Score.Total);
        }

        public enum DigitColors
        {
            Green,
            Red
        }
    }
}
