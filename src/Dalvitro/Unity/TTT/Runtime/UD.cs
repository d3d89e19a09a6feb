/*
 * Scene node built from a prefab instance. The constructor names, layers, parents and places it,
 * sets a uniform scale, pushes the layer to every child transform, and gives every child mesh
 * renderer the material's Material. LR passes its arguments unchanged to the constructor.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UD : SceneNode
    {
        public UD(
			string id,
			INodePrefab position,
			IMaterialHandle material,
			ISceneNode above = null,
			Point2D? dimensions = null,
			NodeLayer worldSpace = null,
			float zCoord = 0.0f)
        {
            GameObject = ((IGameObjectHolder)position.Instantiate()).GameObject;
			// When dimensions are missing the node sits at the parent's origin, because the pair
			// is used as its x, y position.
			Point2D dims = dimensions ?? Point2D.Zero;
            Name = id;
            Layer = worldSpace ?? NodeLayers.OrthoGui;
            Parent = above;
            LocalPosition = new Vector3(dims.X, dims.Y, zCoord);
            // All three axes get the same value, ScaledX.BB applied twice to 0.5.
            LocalScale = new Vector3((float)ScaledX.BB(ScaledX.BB(.5f)), (float)ScaledX.BB(ScaledX.BB(.5f)), (float)ScaledX.BB(ScaledX.BB(.5f)));

            // Force the new object layer in case we parent to an unrelated game object.
			foreach (Transform t in GameObject.GetComponentsInChildren<Transform>())
			{
				// Runs after Layer is assigned, since the layer is derived from the chosen world
				// space.
				t.gameObject.layer = NodeLayer.EB(Layer);
			}

            MR = material;
        }

		public static UD LR(
			string id,
			INodePrefab position,
			IMaterialHandle material,
			ISceneNode above = null,
			Point2D? dimensions = null,
			NodeLayer worldSpace = null,
			float zCoord = 0.0f)
		{
			string id1 = id;
			ISceneNode dd = above;
			return new UD(id1, position, material, dd, dimensions, worldSpace, zCoord);
		}

		public IMaterialHandle MR
		{
			set
			{
				// Write-only; each assignment reapplies the material to every MeshRenderer found
				// under the object at that time.
				foreach (MeshRenderer renderer in GameObject.GetComponentsInChildren<MeshRenderer>())
				{
					renderer.material = value.Material;
				}
			}
		}

        /// <inheritdoc />
        public Dimensions UM { get; private set; }

        public float VM
        {
            get { return Z; }
            set { Z = value; }
        }
    }
}
