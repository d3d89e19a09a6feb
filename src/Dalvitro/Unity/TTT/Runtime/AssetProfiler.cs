/*
 * Captures snapshots of the instance IDs of every loaded GameObject, Texture, Material, Mesh and
 * RenderTexture, plus the profiler's used heap size, and can keep them in a static dictionary
 * keyed by label. The CompareStored overloads wait a delay through Coroutines.DoAfterSeconds, diff
 * two snapshots and write both snapshots, the diff and the differing objects of each type to
 * DebugConsole. GetStored removes the entry it returns, so a stored label can be compared once,
 * while ReadStored leaves it in place. Whichever of GetStored, ReadStored or Store runs first
 * creates the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Lanrimex.Unity.Log;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	///     Brief collection of profiling utilities for inspection of Asset loading, memory delta and commonly
	///     used options
	/// </summary>
	public sealed class AssetProfiler
	{
		/// <summary>
		///     Temporary store for AssetProfiler API use with two operations.
		/// </summary>
		private static Dictionary<string, SnapShot> _store;
		
		/// <summary>
		/// Resources.FindObjectsOfTypeAll also returns inactive objects and loaded assets, so each
		/// array covers everything of that type in memory. The arguments follow the SnapShot
		/// constructor's order, with materials before textures.
		/// </summary>
		public static SnapShot Mark(string label)
		{
			var go = Type_InstanceIds(typeof(GameObject));
			var tex = Type_InstanceIds(typeof(Texture));
			var mat = Type_InstanceIds(typeof(Material));
			var mesh = Type_InstanceIds(typeof(Mesh));
			var rt = Type_InstanceIds(typeof(RenderTexture));
			var heap = Heap();

			return new SnapShot(label, go, mat, mesh, heap, Profiler.usedHeapSize, rt, tex);
		}

		/// <summary>
		/// An existing entry under the same label is overwritten, with a warning from Store.
		/// </summary>
		public static void StoreNamed(string label)
		{
			var snap = Mark(label);
			Store(label, snap);
		}

		private static string DumpObject(IEnumerable<UnityEngine.Object> objects)
		{
			var sb = new System.Text.StringBuilder();
			foreach (var o in objects)
			{
				// {0,8} right-aligns the ID in an eight-character column, so ID 1234 prints as "[
				// 1234] name".
				sb.AppendLine(string.Format("[{0,8}] {1}", o.GetInstanceID(), o.name));
			}

			return sb.ToString();
		}

		private static int[] Type_InstanceIds(Type type)
		{
			var objects = Resources.FindObjectsOfTypeAll(type);
			return objects.Select(o => o.GetInstanceID()).ToArray();
		}

		/// <summary>
		///     Deprecated, do not use
		/// </summary>
		/// <returns>nada</returns>
		private static long Heap()
		{
			return 0;
		}

		public static void CompareStored(SnapShot current, SnapShot past, float delay = 0.1f)
		{
			Coroutines.DoAfterSeconds(delay).Then(() =>
			{
				DumpDiffLog(current, past);
			});
		}

		/// <summary>
		/// The snapshot named label is taken when the delay runs out, not at call time. It becomes
		/// DumpDiffLog's first argument and current the second.
		/// </summary>
		public static void CompareStored(SnapShot current, string label, float delay = 0.1f)
		{
			Coroutines.DoAfterSeconds(delay).Then(() =>
			{
				DumpDiffLog(Mark(label), current);
			});
		}

		/// <summary>
		/// GetStored removes the entry under current, so a repeated call with the same label gets
		/// null unless that label is stored again. past is not looked up: it names a fresh snapshot
		/// taken after the delay.
		/// </summary>
		public static void CompareStored(string current, string past, float delay = 0.1f)
		{
			var stored = GetStored(current);
			CompareStored(stored, past, delay);
		}

		private static void DumpDiffLog(SnapShot then, SnapShot now)
		{
			var diff = SnapShot.Diff(then, now);
			var sb = new System.Text.StringBuilder();
			sb.Append(string.Format("{0}\n\n{1}\n\n{2}\n\n", now, then, diff));
			var go = diff.GameObjects();
			var tex = diff.Textures();
			var mat = diff.Materials();
			var mesh = diff.Meshes();
			sb.Append(string.Format("GameObjects ({0}):\n{1}\n", go.Length, DumpObject(go)));
			sb.Append(string.Format("Textures ({0}):\n{1}\n", tex.Length, DumpObject(tex)));
			sb.Append(string.Format("Materials ({0}):\n{1}\n", mat.Length, DumpObject(mat)));
			sb.Append(string.Format("Meshes ({0}):\n{1}\n", mesh.Length, DumpObject(mesh)));
			DebugConsole.Log(sb.ToString());
		}

		public static SnapShot GetStored(string label)
		{
			// When the first lookup creates the dictionary it is still empty, so null is returned
			// at once.
			if (_store == null)
			{
				_store = new Dictionary<string, SnapShot>();
				return null;
			}

			// Removing the entry makes this a take operation, unlike ReadStored.
			if (_store.ContainsKey(label))
			{
				var store = _store[label];
				_store.Remove(label);
				return store;
			}

			return null;
		}

		public static SnapShot ReadStored(string label)
		{
			if (_store == null)
			{
				_store = new Dictionary<string, SnapShot>();
				return null;
			}

			if (_store.ContainsKey(label))
			{
				return _store[label];
			}

			return null;
		}

		public static void Store(string label, SnapShot snap)
		{
			if (_store == null)
			{
				_store = new Dictionary<string, SnapShot>();
			}

			if (_store.ContainsKey(label))
			{
				DebugConsole.Warn("Overwriting AssetProfiler.Store key: " + label);
				_store[label] = snap;
				return;
			}

			_store.Add(label, snap);
		}
	}
}
