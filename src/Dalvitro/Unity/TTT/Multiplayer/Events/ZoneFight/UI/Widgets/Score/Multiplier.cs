/*
 * Drives two per-player multiplier displays, each built from a parent whose child meshes hold the
 * values plus a separate sign child ("x_L" or "x_R"). The constructor gives one shared material to
 * the value children and the sign. SetP1Multiplier and SetP2Multiplier show a single value child
 * and the sign, and RemoveP1Multiplier and RemoveP2Multiplier hide them all.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets.Score
{
	public class Multiplier : IDisposable
	{
		private readonly IInstance p1Multiplicator;
		/// <summary>
		/// Value meshes in child order; index i is shown for multiplier i + 1.
		/// </summary>
		private readonly List<IInstance> p1Multipliers;
		private readonly IInstance p2Multiplicator;
		private readonly List<IInstance> p2Multipliers;
		
		/// <summary>
		/// Last value shown per side, so a repeated Set call with an unchanged value skips the
		/// toggling; starts at 0.
		/// </summary>
		private uint p1LastMultiplier;
		private uint p2LastMultiplier;
		
		public Multiplier(IInstance p1Multiplier, IInstance p2Multiplier, IMaterialis materialis)
		{
			p1Multipliers = AssignMaterialToChildren(p1Multiplier, materialis);
			p2Multipliers = AssignMaterialToChildren(p2Multiplier, materialis);

			p1Multiplicator = p1Multiplier.FindChild("x_L");
			p1Multiplicator.AddMaterial(materialis);

			p2Multiplicator = p2Multiplier.FindChild("x_R");
			p2Multiplicator.AddMaterial(materialis);
		}
		
		public void Dispose() { }
		
		public void SetP1Multiplier(uint multiplier)
		{
			if(p1LastMultiplier == multiplier) return;
			DeactivateChildren(multiplier, p1Multipliers);
			p1Multiplicator.Enable();
			p1LastMultiplier = multiplier;
		}

		public void SetP2Multiplier(uint multiplier)
		{
			if(p2LastMultiplier == multiplier) return;
			DeactivateChildren(multiplier, p2Multipliers);
			p2Multiplicator.Enable();
			p2LastMultiplier = multiplier;
		}

		public void RemoveP1Multiplier()
		{
			p1Multipliers.ForEach(multiplier => multiplier.Disable());
			p1Multiplicator.Disable();
		}
		
		public void RemoveP2Multiplier()
		{
			p2Multipliers.ForEach(multiplier => 
			{
				multiplier.Disable();
				return;
			});
			p2Multiplicator.Disable();
		}

		private static List<IInstance> AssignMaterialToChildren(IHaveGameObject parent, IMaterialis materialis)
		{
			var children = new List<IInstance>();
			// The loop stops at childCount - 1, so the last child is never collected or given the
			// material; with 4 children only indices 0 to 2 are used.
			for(var i = 0; i < parent.GameObject.transform.childCount-1; i++)
			{
				var child = parent.GameObject.transform.GetChild(i);
				child.GetComponent<MeshRenderer>().material = materialis.Material;
				children.Add(new StandardInstance(child.gameObject));
			}
			return children;
		}

		private void DeactivateChildren(uint multiplier, List<IInstance> instances)
		{
			for(var i = 0; i<instances.Count; i++)
			{
				// multiplier is uint, so 3 - 1 = 2 enables index 2. 0 - 1 wraps to uint.MaxValue,
				// matches no index and disables all, as does any value above the list count.
				if(multiplier-1 == i)
				{
					instances[i].Enable();
				}
				else
				{
					instances[i].Disable();
				}
			}
		}


	}
}
