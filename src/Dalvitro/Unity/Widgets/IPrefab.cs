/*
 * Instantiates a prefab with optional position, rotation, alpha, layer, name, parent and scale
 * overrides.
 */
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
	public interface IPrefab
	{
		IInstance Instantiate(Vector3? position = null, Quaternion? rotation = null, float? alpha = null, Layer layer = null, string name = null, IInstance parent = null, Vector3? scale = null, bool childrenOnSameLayer = false);
	}
}
