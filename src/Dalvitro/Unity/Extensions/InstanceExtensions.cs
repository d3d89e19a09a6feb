/*
 * Adds chainable helpers to IInstance for wiring input listeners, setting materials, finding
 * children, pausing click handling, changing layers and forcing meshes to pass culling. Most
 * methods return the instance so calls can be chained. The generic click listener and both raycast
 * listener adders throw if the game object already has a listener of that kind. The nested
 * OneFrameBoundsExpander hooks a camera's PreCull, inflates every child mesh's bounds for that
 * frame and restores them at end of frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Behaviours.Listeners;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Object = UnityEngine.Object;
using Camera = UnityEngine.Camera;

namespace Dalvitro.Unity.Extensions
{
	public static class InstanceExtensions
	{
		/// <summary>
		/// Each instance acts once: OnPreCull unsubscribes itself first, so the bounds are enlarged
		/// for a single culling pass.
		/// </summary>
		private class OneFrameBoundsExpander
		{
			private struct BoundsData
			{
				public Bounds Bounds;

				public Mesh Mesh;
			}

			private readonly ICamera camera;

			private readonly IInstance instance;

			public OneFrameBoundsExpander(ICamera camera, IInstance instance)
			{
				this.camera = camera;
				this.instance = instance;
			}

			public void ExpandOnCameraPreCull()
			{
				camera.PreCull += OnPreCull;
			}

			private void OnPreCull()
			{
				camera.PreCull -= OnPreCull;
				// Every child mesh's bounds are saved, then grown to 10000 on each axis around the
				// same centre, so the camera's culling treats them as in view.
				MeshFilter[] filters = instance.GameObject.GetComponentsInChildren<MeshFilter>().ToArray();
				BoundsData[] boundData = new BoundsData[filters.Length];
				int i = 0;
				filters.ForEach(delegate(MeshFilter mf)
				{
					Mesh mesh = mf.mesh;
					boundData[i++] = new BoundsData
					{
						Bounds = mesh.bounds,
						Mesh = mesh
					};
					mesh.bounds = new Bounds(mesh.bounds.center, new Vector3(10000f, 10000f, 10000f));
				});
				// Restoration is scheduled through Wait.ForEndOfFrame; each mesh is restored in
				// its own try, so one failure is logged and the others still get their bounds
				// back.
				Wait.ForEndOfFrame(delegate
				{
					BoundsData[] array = boundData;
					for (int j = 0; j < array.Length; j++)
					{
						BoundsData boundsData = array[j];
						try
						{
							boundsData.Mesh.bounds = boundsData.Bounds;
						}
						catch (Exception ex)
						{
							M.LogWarning("Failed to restore bounds: " + ex, new object[0]);
						}
					}
				});
			}
		}

		public static IInstance AddClickListener(this IInstance instance, InstanceHitEventHandler onClick)
		{
			// Forwards the InputSubscriber's InputEndedInside to onClick with the instance and the
			// hit position; unlike the generic overload it does not look for an existing listener
			// first.
			instance.AddComponent<InputSubscriber>().InputEndedInside += delegate(Vector3 vector3)
			{
				onClick(instance, vector3);
			};
			return instance;
		}

		public static IInstance AddClickListener<T>(this IInstance instance, InstanceHitEventHandler onClick = null, InstanceHitEventHandler onSecondaryClick = null, InstanceHitEventHandler onDown = null, InstanceHitEventHandler onDownLeave = null, InstanceHitEventHandler onDownReturn = null, InstanceHitEventHandler onUp = null) where T : Component, IClickListener
		{
			GameObject gameObject = instance.GameObject;
			// A second T on the same game object is refused with an exception. The new listener
			// takes the instance and its layer as its mask, and only non-null handlers are
			// attached.
			if ((bool)gameObject.GetComponent<T>())
			{
				throw new InvalidOperationException(("The game object already has a {0} registered. Please reuse for performance reasons.".Fill(typeof(T).GetNameAvodingObfuscationWarning())));
			}
			T val = gameObject.AddComponent<T>();
			val.Instance = instance;
			val.LayerMask = instance.Layer;
			if (onClick != null)
			{
				val.Click += onClick;
			}
			if (onDown != null)
			{
				val.Down += onDown;
			}
			if (onDownLeave != null)
			{
				val.DownLeave += onDownLeave;
			}
			if (onDownReturn != null)
			{
				val.DownReturn += onDownReturn;
			}
			if (onSecondaryClick != null)
			{
				val.SecondaryClick += onSecondaryClick;
			}
			if (onUp != null)
			{
				val.Up += onUp;
			}
			return instance;
		}

		public static IInstance AddMaterial(this IInstance instance, Material material)
		{
			instance.GameObject.GetComponent<MeshRenderer>().material = material;
			return instance;
		}

		public static IInstance AddMaterial(this IInstance instance, IMaterialis material)
		{
			instance.GameObject.GetComponent<MeshRenderer>().material = material.Material;
			return instance;
		}

		public static IInstance AddMaterial(this IInstance instance, Material material, string path)
		{
			// The path is resolved under the instance's transform; a missing child logs a warning
			// and changes nothing, whereas FindChild throws.
			Transform transform = instance.GameObject.transform.FindChild(path);
			if (transform == null)
			{
				M.LogWarning("Could not find child object of [{0}] at path [{1}]", new object[2] { instance.Name, path });
				return instance;
			}
			transform.gameObject.GetComponent<MeshRenderer>().material = material;
			return instance;
		}

		public static IInstance AddMaterial(this IInstance instance, IMaterialis materialis, string path)
		{
			return instance.AddMaterial(materialis.Material, path);
		}

		public static IInstance AddRaycastColliderClickListener(this IInstance instance, ICamera camera, IEnumerable<IInstance> allowedTargets = null, LayerMask layerMask = null, InstanceHitEventHandler onDown = null, InstanceHitEventHandler onUp = null, InstanceHitEventHandler onClick = null)
		{
			GameObject gameObject = instance.GameObject;
			if ((bool)gameObject.GetComponent<RaycastColliderClickListener>())
			{
				throw new InvalidOperationException("The game object already has a RaycastColliderClickListener registered. Please reuse for performance reasons.");
			}
			RaycastColliderClickListener raycastColliderClickListener = gameObject.AddComponent<RaycastColliderClickListener>();
			// Without allowedTargets the listener accepts only this instance.
			raycastColliderClickListener.AllowedTargets.AddRange(allowedTargets ?? new IInstance[1] { instance });
			raycastColliderClickListener.LayerMask = layerMask.OrAllLayers();
			raycastColliderClickListener.SetCamera(camera.GameObject.GetComponent<Camera>());
			if (onClick != null)
			{
				raycastColliderClickListener.Click += onClick;
			}
			if (onDown != null)
			{
				raycastColliderClickListener.Down += onDown;
			}
			if (onUp != null)
			{
				raycastColliderClickListener.Up += onUp;
			}
			return instance;
		}

		public static IInstance AddRaycastColliderSlideListener(this IInstance instance, ICamera camera, IEnumerable<IInstance> allowedTargets = null, InstanceHitEventHandler onStart = null, InstanceHitEventHandler onEnd = null, InstanceHitEventHandler onSlide = null, InstanceHitEventHandler onClick = null)
		{
			GameObject gameObject = instance.GameObject;
			if ((bool)gameObject.GetComponent<RaycastColliderSlideListener>())
			{
				throw new InvalidOperationException("The game object already has a RaycastColliderSlideListener registered. Please reuse for performance reasons.");
			}
			// A MeshCollider is added only when the object has no Collider of any kind.
			if (gameObject.GetComponent<Collider>() == null)
			{
				gameObject.AddComponent<MeshCollider>();
			}
			RaycastColliderSlideListener raycastColliderSlideListener = gameObject.AddComponent<RaycastColliderSlideListener>();
			if (allowedTargets == null)
			{
				allowedTargets = new IInstance[1] { instance };
			}
			raycastColliderSlideListener.AllowedTargets.AddRange(allowedTargets);
			raycastColliderSlideListener.SetCamera(camera.GameObject.GetComponent<Camera>());
			// The mask is the OR of every allowed target's layer, so hits on any of them pass the
			// mask.
			foreach (IInstance allowedTarget in allowedTargets)
			{
				raycastColliderSlideListener.LayerMask |= allowedTarget.Layer;
			}
			if (onClick != null)
			{
				raycastColliderSlideListener.Clicked += onClick;
			}
			if (onStart != null)
			{
				raycastColliderSlideListener.StartSlide += onStart;
			}
			if (onEnd != null)
			{
				raycastColliderSlideListener.EndSlide += onEnd;
			}
			if (onSlide != null)
			{
				raycastColliderSlideListener.Sliding += onSlide;
			}
			if (camera != null)
			{
				raycastColliderSlideListener.SetCamera(camera.GameObject.GetComponent<Camera>());
			}
			return instance;
		}

		public static bool Exists(this IInstance instance)
		{
			// A null reference counts as not existing, so this can be called on null.
			if (instance != null)
			{
				return instance.StillExists;
			}
			return false;
		}

		public static IInstance FindChild(this IInstance instance, string path)
		{
			Transform transform = instance.GameObject.transform.FindChild(path);
			if (transform == null)
			{
				throw new InvalidOperationException("Could not find child object of [{0}] at path [{1}]".Fill(instance.Name, path));
			}
			// Each call wraps the child in a new StandardInstance.
			return new StandardInstance(transform.gameObject);
		}

		public static IInstance FindChildWithPattern(this IInstance instance, string pattern)
		{
			// Matching ignores case and unescaped pattern whitespace, so the pattern "door left"
			// matches a child named DoorLeft. The instance's own name is tried before any child.
			Regex regex = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);
			if (regex.IsMatch(instance.GameObject.transform.name))
			{
				return instance;
			}
			IInstance instance2 = null;
			if (instance.Children != null && instance.Children.Count > 0)
			{
				instance2 = SearchFor(instance, regex);
			}
			if (instance2 == null)
			{
				throw new InvalidOperationException("Could not find child object of [{0}] with [{1}]".Fill(instance.GameObject.transform.name, pattern));
			}
			return instance2;
		}

		public static IInstance ForceOffScreenLoad(this IInstance instance, ICamera camera)
		{
			new OneFrameBoundsExpander(camera, instance).ExpandOnCameraPreCull();
			return instance;
		}

		public static bool HasChild(this IInstance instance, string path)
		{
			// Same path lookup as FindChild, but reports absence instead of throwing.
			return instance.GameObject.transform.FindChild(path) != null;
		}

		public static IInstance PauseClickHandling(this IInstance instance, bool includeChildren = true)
		{
			if (instance == null || !instance.StillExists)
			{
				return instance;
			}
			if (includeChildren)
			{
				// Children are called with includeChildren left at true, so each passes the call
				// down to its own children; then this object's InputSubscriber, if any, is paused.
				instance.ForAllChildren(delegate(IInstance i)
				{
					i.PauseClickHandling();
				});
			}
			InputSubscriber component = instance.GameObject.GetComponent<InputSubscriber>();
			if (component == null)
			{
				return instance;
			}
			component.Pause();
			return instance;
		}

		public static IInstance RemoveClickListener(this IInstance instance)
		{
			return instance.RemoveInputSubscriber();
		}

		public static IInstance RemoveComponent<T>(this IInstance instance) where T : Component
		{
			if (!instance.StillExists)
			{
				return instance;
			}
			T component = instance.GameObject.GetComponent<T>();
			if (component == null)
			{
				return instance;
			}
			// Unity's Object.Destroy removes the component after the current frame's update, so
			// GetComponent can still find it until then.
			Object.Destroy(component);
			return instance;
		}

		public static IInstance RemoveInputSubscriber(this IInstance instance)
		{
			if (!instance.StillExists)
			{
				return instance;
			}
			instance.RemoveComponent<InputSubscriber>();
			return instance;
		}

		public static IInstance ResumeClickHandling(this IInstance instance, bool includeChildren = true)
		{
			if (instance == null || !instance.StillExists)
			{
				return instance;
			}
			if (includeChildren)
			{
				// Mirrors PauseClickHandling: children first, then this object's InputSubscriber
				// is resumed.
				instance.ForAllChildren(delegate(IInstance i)
				{
					i.ResumeClickHandling();
				});
			}
			InputSubscriber component = instance.GameObject.GetComponent<InputSubscriber>();
			if (component == null)
			{
				return instance;
			}
			component.Resume();
			return instance;
		}

		public static IInstance SetLayer(this IInstance instance, Layer layer, bool includeChildren = true)
		{
			if (instance == null || !instance.StillExists)
			{
				return instance;
			}
			if (includeChildren)
			{
				// With children, the layer is written onto every transform's game object, the root
				// and inactive ones included, bypassing instance.Layer; otherwise only the
				// instance's Layer property is set.
				instance.GameObject.GetComponentsInChildren<Transform>(true).ForEach(delegate(Transform t)
				{
					t.gameObject.layer = (int)layer;
				});
			}
			else
			{
				instance.Layer = layer;
			}
			return instance;
		}

		public static IInstance SetMaterial(this IInstance instance, Material material)
		{
			// Same as AddMaterial(Material): it replaces the renderer's material rather than
			// adding one.
			instance.GameObject.GetComponent<MeshRenderer>().material = material;
			return instance;
		}

		public static Vector3 TransformPositionToLocal(this IInstance instance, Vector3 pos)
		{
			// Converts a world position into the parent's local space; with no parent the position
			// is returned as is.
			if (instance.Parent == null)
			{
				return pos;
			}
			return instance.Parent.GameObject.transform.InverseTransformPoint(pos);
		}

		/// <summary>
		/// Depth-first: each child is tested before its subtree and the first match in child order
		/// wins. It returns null instead of throwing, so FindChildWithPattern raises one error for
		/// the whole search.
		/// </summary>
		private static IInstance SearchFor(IInstance instance, Regex regex)
		{
			foreach (IInstance child in instance.Children)
			{
				if (regex.IsMatch(child.GameObject.transform.name))
				{
					return child;
				}
				if (child.Children != null && child.Children.Count > 0)
				{
					IInstance found = SearchFor(child, regex);
					if (found != null)
					{
						return found;
					}
				}
			}
			return null;
		}
	}
}
