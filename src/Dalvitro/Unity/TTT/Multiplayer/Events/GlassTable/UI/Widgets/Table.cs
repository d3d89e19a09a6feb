/*
 * Builds the glass-table model for a match and drives its frozen overlays, score and timer. Create
 * loads the environment's table first, and then the private constructor instantiates the model.
 * The constructor creates five retained materials, assigns them to named child meshes and hands
 * the model to a Scorer and a TimeDisplay. Freeze and thaw calls fade overlay alpha and play a
 * sound, score updates go to the scorer, and time updates go to the timer. Dispose disposes the
 * model, releases the materials and disposes the scorer.
 */
using System;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using static Dalvitro.Unity.TTT.Assets.Models.MiniGames.GlassTable;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI.Widgets.Score;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using CubeMap = Dalvitro.Unity.TTT.Assets.CubeMaps;
using CustomShader = Dalvitro.Unity.TTT.Assets.Shaders.Custom;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;
using GlassTableTexture = Dalvitro.Unity.TTT.Assets.Textures.GlassTable;
using ShaderName = Dalvitro.Unity.TTT.Assets.Shaders;
using GlassTableModels = Dalvitro.Unity.TTT.Assets.Models.MiniGames.GlassTable;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI.Widgets
{
    public class Table : IGlassTableTable, IDisposable
    {
        private readonly IMaterialis boardMaterialis;
        private readonly IMaterialis frameMaterialis;
        /// <summary>
        /// Shared by the front and player-side frozen overlays, so both draw with one material.
        /// </summary>
        private readonly IMaterialis frozenMaterialis;
        private readonly IInstance frozenOpponentSide;
        /// <summary>
        /// Uses the same shader and texture as frozenMaterialis, but is a separate material so it
        /// can take its own render queue.
        /// </summary>
        private readonly IMaterialis opponentFrozenMaterialis;
        private readonly IMaterialis midPointMarkMaterialis;
        private readonly IInstance frozenPlayerSide;
        private readonly Scorer scorer;
        private readonly TimeDisplay timeDisplay;
        /// <summary>
        /// Per table, so each Table keeps and disposes its own model.
        /// </summary>
        private readonly IInstance table;
        private readonly IInstance frozenFront;

        /// <summary>
        /// Loads the mini-game table for the arena's table index before the glass model is built.
        /// </summary>
        public static Table Create(ArenaData arena)
        {
            Environment.LoadMiniGameTable(17, arena.TableIndex);
            return new Table();
        }

        private Table()
        {
            table = GlassTableModels.Table.Instantiate(null, null, null, null, "GlassTable Top");
            table.SetLocalRotationY(180);

            frameMaterialis = new Materialis(ShaderName.SelfIllumNoDepth, GlassTableTexture.Frame).Retain();
            boardMaterialis = new Materialis(CustomShader.AlphaSourceRefAdd, GlassTableTexture.Board).Retain();
            frozenMaterialis = new Materialis(ShaderName.AlphaSelfIllumAlphaCombine, GlassTableTexture.GlassTableFrozen).Retain();
            opponentFrozenMaterialis = new Materialis(ShaderName.AlphaSelfIllumAlphaCombine, GlassTableTexture.GlassTableFrozen).Retain();
            midPointMarkMaterialis = new Materialis(ShaderName.AlphaSelfIllumAlphaCombine, GlassTableTexture.Targets).Retain();
            // In render queue order, the frame, board and opponent overlay sit 5 above CpuBat and
            // the midpoint mark sits 10 above, so the mark draws after them. The player's frozen
            // overlays use the fixed queue 3100.
            midPointMarkMaterialis.RenderQueue = RenderQueue.CpuBat + 10;
            frameMaterialis.RenderQueue = RenderQueue.CpuBat + 5;
            boardMaterialis.RenderQueue = RenderQueue.CpuBat + 5;
            opponentFrozenMaterialis.RenderQueue = RenderQueue.CpuBat + 5;
            frozenMaterialis.RenderQueue = 3100;

            boardMaterialis.Material.SetTexture("_Cube", CubeMap.GlassTableDgOne);
            boardMaterialis.SetFloat("_RimPower", 0);
            boardMaterialis.SetFloat("_ReflMix", 0.3f);

            frozenFront = table.FindChild("frozenFront").AddMaterial(frozenMaterialis);
            frozenPlayerSide = table.FindChild("frozenPlayerSide").AddMaterial(frozenMaterialis);
            frozenOpponentSide = table.FindChild("frozenOpponentSide").AddMaterial(opponentFrozenMaterialis);

            // All three frozen overlays start fully transparent, so the table looks unfrozen until
            // a Freeze call fades them in.
            frozenFront.SetAlpha(0);
            frozenPlayerSide.SetAlpha(0);
            frozenOpponentSide.SetAlpha(0);

            table.FindChild("posts").AddMaterial(frameMaterialis);
            table.FindChild("clips").AddMaterial(frameMaterialis);
            table.FindChild("glassFront").AddMaterial(boardMaterialis);
            table.FindChild("glassBack").AddMaterial(boardMaterialis);
            table.FindChild("midPointMark").AddMaterial(midPointMarkMaterialis);
            scorer = new Scorer(table);
            timeDisplay = new TimeDisplay(table.FindChild("digitalTimer"));
        }

        /// <summary>
        /// The timer shows this value divided by 1000 with one decimal place.
        /// </summary>
        public void UpdateTime(int timeRemaining)
        {
            timeDisplay.SetValue(timeRemaining);
        }

        /// <summary>
        /// Fades the player's front and side overlays up to 0.9 and 1 with the freeze-on sound.
        /// ThawP1 fades both back to 0.
        /// </summary>
        public void FreezeP1()
        {
            Effects.GTFreezeOn().Play(0);
            frozenFront.FadeTo(0.9f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f);
            frozenPlayerSide.FadeTo(1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f);
        }

        /// <summary>
        /// The opponent side only reaches 0.7, which is lighter than the player's overlays.
        /// </summary>
        public void FreezeP2()
        {
            Effects.GTFreezeOn().Play(0);
            frozenOpponentSide.FadeTo(0.7f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f);
        }

        public void ThawP1()
        {
            Effects.GTFreezeOff().Play(0);
            frozenFront.FadeTo(0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f);
            frozenPlayerSide.FadeTo(0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f);
        }

        public void ThawP2()
        {
            Effects.GTFreezeOff().Play(0);
            frozenOpponentSide.FadeTo(0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f);
        }

        public void UpdateP1Score(uint points)
        {
            scorer.SetP1Points(points);
        }

        public void UpdateP2Score(uint points)
        {
            scorer.SetP2Points(points);
        }

        public void Dispose()
        {
            table.Dispose();
            // Each Release pairs with one Retain in the constructor, one per material.
            frameMaterialis.Release();
            frozenMaterialis.Release();
            boardMaterialis.Release();
            opponentFrozenMaterialis.Release();
            midPointMarkMaterialis.Release();
            scorer.Dispose();
        }

        /// <summary>
        /// Plays the extra-time sound and starts the timer's count-up coroutine without waiting for
        /// it. The call therefore returns before the display reaches the new value.
        /// </summary>
        public void AddTime(int start, int time)
        {
            Effects.GTExtraTime().Play(0);
            timeDisplay.AddTime(start, time).Asynchronously();
        }
    }
}
