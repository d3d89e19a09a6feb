using UnityEngine;

namespace Dalvitro.Unity.TTT.Behaviours
{
	public class SetRenderQueue : MonoBehaviour
	{
		public bool applyToChildren;
		public int queue = 3000;
		
		public void LateUpdate()
		{
			// With applyToChildren set, the own renderer is ignored even when present.
			if (this.renderer == null || this.renderer.sharedMaterial == null || applyToChildren)
            {
                if (applyToChildren)
                {
                    foreach (Transform child in this.transform)
                    {
                        // Only direct children are visited, and those without a renderer with a
                        // material are skipped. Setting sharedMaterial changes every object using that
                        // material.
                        if (child.renderer != null && child.renderer.sharedMaterial != null)
                        {
                            child.renderer.sharedMaterial.renderQueue = queue;
                        }
                    }
                }
                else
                {
                    print("No renderer found on this GameObject. Check the applyToChildren box to apply settings to children");
                }
            }
            else
            {
                // Reapplied every LateUpdate, so anything else changing this queue is overwritten
                // each frame.
                this.renderer.sharedMaterial.renderQueue = queue;
            }
				
		}
		
	}
}
