/*
 * Base for the trophy strategies. A subclass's Trophies setter stores one child instance in the
 * shared trophy field, which AddMaterial, PositionTrophy, Enable and Dispose then all use.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career.TrophyStrategies
{
	public abstract class TrophyStrategy : ITrophyStrategy, IDisposable
	{
		protected IInstance trophy;

		public abstract IInstance Trophies
		{
			set;
		}

		public abstract void AddMaterial();
		
		public void Dispose()
		{
			// The subclass hook runs before the trophy instance itself is disposed.
			OnDispose();
			trophy.DisposeIfNotNull();
		}

		public void Enable()
		{
			trophy.Enable(0);
			// Passing true includes inactive objects, and the list holds the trophy's own
			// transform too, so every object in the hierarchy is switched on.
			foreach (var child in trophy.GameObject.GetComponentsInChildren<UnityEngine.Transform>(true))
			{
				child.gameObject.SetActive(true);
			}
		}

		public virtual void PositionTrophy()
		{ }

		protected virtual void OnDispose()
		{ }
	}
}
