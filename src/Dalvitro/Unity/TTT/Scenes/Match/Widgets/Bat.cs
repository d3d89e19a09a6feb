/*
 * Builds a bat as a named GameObject and instantiates the model for its Index as an inner child.
 * It then finds the handle, rubber and skin parts by name. Two retained materials drive the look:
 * one for the handle and one for the face, which the rubber and skin parts share. SkinId 0 shows
 * the rubber face, and any other id shows the skin part with that skin's texture. A modifier can
 * veto skin changes. Subclasses pick the inner offset and shader. Both overrides are called from
 * this constructor, so they run before the derived constructor body.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    using Extensions;
    using JetBrains.Annotations;
    using Models;
    using Dalvitro.Unity.Widgets;
    using UnityEngine;
    using Widgets.BatModifiers;
using Dalvitro.Unity.Extensions;
    using BatData = Dalvitro.Unity.TTT.Models.BatData;

    public class Bat : Instance
    {
        private readonly string fullName;
        private IMaterialis faceMaterial;
        private IInstance handle;
        private IMaterialis handleMaterial;
        protected IInstance inner;
        private IBatModifier modifier;
        private int renderQueue;
        private IInstance rubber;
        private IInstance skin;

        public Bat(int index, int skinId, Vector3 position, string name, string nameSuffix = null, Layer layer = null)
        {
            modifier = NullBatModifier.Instance;
            // Index is taken from the BatData entry for the argument, not from the argument
            // itself.
            Index = BatData.ForBat(index).Index;
            SkinId = skinId;

            // For example, name "CpuBat" with suffix "A" gives "CpuBat_A". A null or empty suffix
            // gives just "CpuBat".
            fullName = string.Concat(name, nameSuffix.IsNullOrEmpty() ? string.Empty : "_" + nameSuffix);
            childrenOnSameLayer = true;
            GameObject = new GameObject();
            GameObject.name = fullName;

            GameObject.transform.position = position;

            Layer = layer ?? Layers.Default;

            // This must run before RenderQueue is set, because the setter writes to handleMaterial
            // and faceMaterial, which CreateInnerBat creates.
            CreateInnerBat();
            RenderQueue = TTT.RenderQueue.HumanBat;
        }

        public int Index { get; private set; }
        [NotNull] public IInstance Inner { get { return inner; } }

        public int RenderQueue
        {
            get { return renderQueue; }
            set
            {
                renderQueue = value;
                // The render queue lives on the materials. Setting it here reaches all three
                // parts, because rubber and skin share faceMaterial.
                handleMaterial.RenderQueue = renderQueue;
                faceMaterial.RenderQueue = renderQueue;
            }
        }

        public int SkinId { get; private set; }

        public void AddModifier([NotNull] IBatModifier modifier)
        {
            this.modifier = modifier;
            modifier.SetBat(this);
            modifier.Render();
        }

        public void ChangeSkinTo(int skinId)
        {
            // The modifier can reject the change, and then SkinId and the visuals stay as they
            // were.
            if (!modifier.AllowSkinChange(skinId)) { return; }

            SkinId = skinId;
            SetFaceTexture();
            // Meshes are still chosen by Index, the bat model. Only the face texture and which
            // part is visible depend on SkinId.
            handle.GameObject.GetComponent<MeshFilter>().mesh = Assets.Meshes.Bats.Handles(Index);
            rubber.GameObject.GetComponent<MeshFilter>().mesh = Assets.Meshes.Bats.Rubbers(Index);
            skin.GameObject.GetComponent<MeshFilter>().mesh = Assets.Meshes.Bats.Skins(Index);
            UpdateMaterials();
        }

        public virtual void ChangeTo(int index)
        {
            // Changing to the current index does nothing. Otherwise the meshes of the existing
            // parts are swapped; the inner model is not rebuilt.
            if (Index == index) { return; }

            Index = index;
            handle.GameObject.GetComponent<MeshFilter>().mesh = Assets.Meshes.Bats.Handles(index);
            rubber.GameObject.GetComponent<MeshFilter>().mesh = Assets.Meshes.Bats.Rubbers(index);
            skin.GameObject.GetComponent<MeshFilter>().mesh = Assets.Meshes.Bats.Skins(index);
            UpdateMaterials();
        }

        /// <summary>
        /// The callback is passed to the modifier's Unrender. The null modifier is reinstated
        /// straight away, without waiting for that callback.
        /// </summary>
        public void RemoveModifier(System.Action oc = null)
        {
            modifier.Unrender(oc);
            modifier = NullBatModifier.Instance;
        }

        protected virtual Vector3 GetPositionForInner()
        {
            return Vector3.zero;
        }

        protected virtual Shader GetShader()
        {
            return Assets.Shaders.Custom.HumanBat;
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            // Pairs with the Retain calls in CreateInnerBat.
            faceMaterial.ReleaseIfNotNull();
            handleMaterial.ReleaseIfNotNull();
        }

        private void CreateInnerBat()
        {
            inner = Assets.Models.Bat(Index).Instantiate(GetPositionForInner(), layer: Layer, name: fullName + "_InnerBat", parent: this);
            // Model child names are numbered from one with two digits. Index 0 looks up
            // bat01_handle, bat01_rubber and bat01_skin.
            var child = Index + 1;
            handle = inner.FindChild("bat{0:00}_handle".Fill(child));
            rubber = inner.FindChild("bat{0:00}_rubber".Fill(child));
            skin = inner.FindChild("bat{0:00}_skin".Fill(child));
            // Renaming gives the parts fixed names whatever the model index.
            handle.Name = "Handle";
            rubber.Name = "Rubber";
            skin.Name = "Skin";
            handle.Layer = Layer;
            rubber.Layer = Layer;
            skin.Layer = Layer;

            handleMaterial = new Materialis(GetShader()).Retain();
            // Both materials come from GetShader. A subclass override therefore changes the shader
            // for the whole bat.
            faceMaterial = new Materialis(GetShader()).Retain();
            UpdateMaterials();
        }

        private void SetFaceTexture()
        {
            // Exactly one of rubber and skin is enabled at a time. The render queue is reapplied
            // after the texture changes.
            if (SkinId == 0)
            {
                skin.Disable(0);
                rubber.Enable(0);
                faceMaterial.SetMainTexture(Assets.Textures.Bats.Rubbers(Index));
                faceMaterial.RenderQueue = renderQueue;
            }
            else
            {
                rubber.Disable(0);
                skin.Enable(0);
                faceMaterial.SetMainTexture(Assets.Textures.Bats.Skins(SkinId));
                faceMaterial.RenderQueue = renderQueue;
            }
        }

        private void SetHandleTexture()
        {
            handleMaterial.SetMainTexture(Assets.Textures.Bats.Handles(Index));
        }

        private void UpdateMaterials()
        {
            // Materials are assigned before the textures are set. Both ChangeSkinTo and ChangeTo
            // end here, to reapply textures for the new index or skin.
            handle.AddMaterial(handleMaterial);
            rubber.AddMaterial(faceMaterial);
            skin.AddMaterial(faceMaterial);
            SetHandleTexture();
            SetFaceTexture();
        }
    }
}
