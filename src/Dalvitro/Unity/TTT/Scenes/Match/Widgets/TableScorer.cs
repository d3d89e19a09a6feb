/*
 * Builds the 3D scoreboard beside the table from prefabs and models and gives each part a
 * self-illuminated material, choosing textures by the uv flag. Each player's games and points
 * appear on four digit panels, which pick tiles by shifting their texture offset across one shared
 * digit atlas read as a 5-column, 6-row grid. ChangeEnds swaps which panels belong to which
 * player. KnockMachineOff throws the machine away with physics and fades it out, and Reset
 * reactivates it and zeroes the score. Materials are retained here and released on dispose.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Dalvitro.Unity.TTT.Scenes.Match.Models;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    public class TableScorer : Instance
    {
        const float textureColumns = 5;
        const float textureRows = 6;

        readonly IMaterialis digitsMaterial;
        readonly IInstance machine;
        readonly IMaterialis machineMaterial;
        readonly IMaterialis machineOccMaterial;

        readonly IMaterialis scorerMaterial;
        readonly Vector2 startPosition;
        readonly IMaterialis tableOccMaterial;
        readonly Vector2 tileSize;

        IInstance p1GamesInstance;
        IInstance p1PointsInstance;
        IInstance p2GamesInstance;

        IInstance p2PointsInstance;

        public TableScorer(bool uv)
        {
            var scorerInstance = Assets.Prefabs.TableScorer.Instantiate(name: "TableScorer");
            GameObject = scorerInstance.GameObject;
            var tableInstance = Assets.Models.Match.ScorerTable.Instantiate(new Vector3(0, 0, 0), parent: this, name: "Table");
            machine = Assets.Models.Match.ScorerMachine.Instantiate(new Vector3(0, 0, 0), layer: Layers.Table, parent: this, name: "Machine");

            if (uv)
            {
                digitsMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.Scorers.UV.DigitsAtlas).Retain();
                machineMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.Scorers.UV.Scorer).Retain();
                scorerMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.Scorers.UV.Scorer).Retain();
            }
            else
            {
                digitsMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.Scorers.DigitsAtlas).Retain();
                machineMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.Scorers.Scorer).Retain();
                scorerMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.Scorers.Scorer).Retain();
            }

            machineOccMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Scorers.MachineOcclusion).Retain();

            var occlusionInstance = Assets.Models.Match.ScorerOcclusion.Instantiate(new Vector3(4.934762f, 0.01f, 0), layer: Layers.Table, parent: this, name: "Occlusion");

            tableOccMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Scorers.TableOcclusion).Retain();
            tableOccMaterial.Material.renderQueue = RenderQueue.TableOcclusion;
            occlusionInstance.AddMaterial(tableOccMaterial);

            tableInstance.AddMaterial(scorerMaterial);

            machine.AddMaterial(machineOccMaterial, "SCORERMACHINE_OCCLUSION");
            machine.AddMaterial(machineMaterial, "SCORERMACHINE");
            machine.AddMaterial(machineMaterial, "SCORERMACHINE_REFLECTION");

            // R panels belong to player 1 and L panels to player 2 until ChangeEnds swaps them.
            p1GamesInstance = scorerInstance.FindChild("scorer_mini_R");
            p2GamesInstance = scorerInstance.FindChild("scorer_mini_L");
            p1PointsInstance = scorerInstance.FindChild("scorer_main_R");
            p2PointsInstance = scorerInstance.FindChild("scorer_main_L");

            p1GamesInstance.AddMaterial(digitsMaterial);
            p2GamesInstance.AddMaterial(digitsMaterial);
            p1PointsInstance.AddMaterial(digitsMaterial);
            p2PointsInstance.AddMaterial(digitsMaterial);
            // Parenting the panels to the machine brings them into the child deactivation in
            // KnockMachineOff and the reactivation in Reset.
            p1GamesInstance.Parent = machine;
            p2GamesInstance.Parent = machine;
            p1PointsInstance.Parent = machine;
            p2PointsInstance.Parent = machine;

            // One tile is a fifth of the atlas width and a sixth of its height. startPosition
            // points at the top row, because texture offsets count up from the bottom.
            tileSize = new Vector2(0.2f, 0.16666667f);
            startPosition = new Vector2(0, tileSize.y * 5);

            foreach (var scoreBoard in new[] { p2GamesInstance, p1GamesInstance, p2PointsInstance, p1PointsInstance }) {
                // In Unity, Renderer.material returns a per-renderer instance, so this scale and
                // the later offsets apply to each panel separately.
                scoreBoard.GameObject.GetComponent<Renderer>().material.mainTextureScale = tileSize;
                scoreBoard.Layer = Layers.Table;
            }

            machine.FindChild("SCORERMACHINE").Layer = Layers.Table;
            machine.FindChild("SCORERMACHINE_OCCLUSION").Layer = Layers.Table;

            // Starts at 0-0 so each panel shows a valid tile before the first real update.
            Update(new SimpleScoreCard(0, 0, 0, 0));
        }

        public void ChangeColorMultiplier(Color color)
        {
            // Changes the shader on the shared materials, so every renderer using machineMaterial
            // or scorerMaterial takes the tint.
            machineMaterial.Material.shader = Assets.Shaders.SelfIllumColourCombine;
            machineMaterial.SetColor("_Color", color);
            scorerMaterial.Material.shader = Assets.Shaders.SelfIllumColourCombine;
            scorerMaterial.SetColor("_Color", color);
        }

        public void ChangeEnds()
        {
            // Swaps only the panel references; the shown digits change at the next Update.
            var i1 = p1GamesInstance;
            var i2 = p1PointsInstance;
            p1GamesInstance = p2GamesInstance;
            p1PointsInstance = p2PointsInstance;
            p2GamesInstance = i1;
            p2PointsInstance = i2;
        }

        public void ChangeEndsAndUpdate(ISimpleScoreCard scoreCard)
        {
            ChangeEnds();
            Update(scoreCard);
        }

        public int GetSide()
        {
            // A y rotation between 170 and 190 degrees returns -1; any other angle returns 1.
            return Rotation.eulerAngles.y.Between(170f, 190f) ? -1 : 1;
        }

        public void KnockMachineOff(float direction)
        {
            ((MeshRenderer[]) machine.GameObject.GetComponentsInChildren<MeshRenderer>())
                .ForEach(mr => mr.material.shader = Assets.Shaders.AlphaSelfIllumAlphaCombineWithDepth);
            // Alpha-combining shaders let the machine fade; the fade's completion sets them back
            // to SelfIllum and AlphaSelfIllum.
            machineOccMaterial.Material.shader = Assets.Shaders.AlphaSelfIllumAlphaCombine;

            var mc = machine.AddComponent<MeshCollider>();
            var rb = machine.AddComponent<Rigidbody>();
            // Pushes 600 units along X, with direction giving the sign and the scale.
            rb.AddForce(600 * direction, 0, 0);

            // Alpha is set to 1 first so that the fade starts from fully visible.
            machine.SetAlpha(1);
            machine.FadeTo(0, delay: .3f, onComplete: () =>
            {
                // Removes the physics, restores full alpha, the original shaders and the origin
                // position, then deactivates every child so the machine is hidden until Reset.
                rb.isKinematic = true;
                Object.Destroy(mc);
                Object.Destroy(rb);
                machine.SetAlpha(1);

                ((MeshRenderer[])machine.GameObject.GetComponentsInChildren<MeshRenderer>()).ForEach(mr => mr.material.shader = Assets.Shaders.SelfIllum);
                machine.FindChild("SCORERMACHINE_OCCLUSION").GameObject.GetComponent<Renderer>().material.shader = Assets.Shaders.AlphaSelfIllum;
                machine.Position = new Vector3(0, 0, 0);

                ((Transform[]) machine.GameObject.GetComponentsInChildren<Transform>())
                    .ForEach(t => t.gameObject.SetActive(false));
            });
        }

        /// <summary>
        /// Passing true includes inactive objects, which Reset needs because KnockMachineOff
        /// deactivates the whole machine hierarchy.
        /// </summary>
        public void Reset()
        {
            ((Transform[]) machine.GameObject.GetComponentsInChildren<Transform>(true)).ForEach(
                t => t.gameObject.SetActive(true));
            Update(new SimpleScoreCard(0, 0, 0, 0));
        }

        public void Update(ISimpleScoreCard card)
        {
            // Games are offset by 25, which starts them on the sixth row of tiles; points use
            // their value as the tile index directly.
            SetOffset(p1GamesInstance, card.P1.Games + 25);
            SetOffset(p1PointsInstance, card.P1.Points);
            SetOffset(p2GamesInstance, card.P2.Games + 25);
            SetOffset(p2PointsInstance, card.P2.Points);
        }

        protected override void OnDispose()
        {
            base.OnDispose();

            digitsMaterial.ReleaseIfNotNull();
            machineMaterial.ReleaseIfNotNull();
            machineOccMaterial.ReleaseIfNotNull();
            scorerMaterial.ReleaseIfNotNull();
            tableOccMaterial.ReleaseIfNotNull();
        }

        float CalculateXOffset(int index)
        {
            // Column is the index modulo 5: index 27 gives column 2, so x = 0.4.
            return tileSize.x * (index % 5);
        }

        float CalculateYOffset(int index)
        {
            const int maxTiles = 6;
            // Row is the index divided by 5, wrapped at 6 rows and counted down from the top.
            // Index 27 gives row 5, so y = 5/6 - 5/6 = 0, the bottom row. Index 3 gives row 0, so
            // y = 5/6. Indices of 30 and above wrap back to the top row.
            return startPosition.y - Mathf.Floor(index/5f % maxTiles) * tileSize.y;
        }

        void SetOffset(IHaveGameObject instance, Vector2 offset)
        {
            instance.GameObject.GetComponent<Renderer>().material.mainTextureOffset = offset;
        }

        void SetOffset(IHaveGameObject instance, int index)
        {
            var xOffset = CalculateXOffset(index);
            var yOffset = CalculateYOffset(index);

            var offset = new Vector2(xOffset, yOffset);

            SetOffset(instance, offset);
        }
    }
}
