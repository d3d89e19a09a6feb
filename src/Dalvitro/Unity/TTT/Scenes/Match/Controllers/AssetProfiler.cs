/*
 * Takes snapshots of loaded Unity objects and reports which objects appeared between two
 * snapshots. Each snapshot is an immutable Dump holding the instance IDs of every GameObject,
 * Texture, Material, Mesh and RenderTexture, plus two heap figures. Dumps can be kept by name in a
 * static dictionary that is created on first use, so a snapshot taken early can be compared with a
 * later one. LogDiff runs the comparison after a short delay through the Wait chain.
 * LogDiffInternal then subtracts the dumps, turns the new IDs back into live objects and writes
 * one log message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
	public class AssetProfiler
	{
		private static Dictionary<String, Dump> store;

		public static Dump Dump(String name)
		{
			// Named arguments are needed because the Dump constructor takes materials, meshes, the
			// heap sizes, render textures and textures in a different order from this list.
			return new Dump(name,
				gameObjects: GetArray(typeof (GameObject)),
				textures: GetArray(typeof (Texture)),
				materials: GetArray(typeof (Material)),
				meshes: GetArray(typeof (Mesh)),
				renderTextures: GetArray(typeof (RenderTexture)),
				monoHeapSize: GetHeapSize(),
				monoUsedHeapSize: UnityEngine.Profiling.Profiler.usedHeapSize);
		}

		public static void DumpAndStore(String name)
		{
			var d = Dump(name);
			Store(name, d);
		}

		private static String GetAllNames(IEnumerable<Object> objects)
		{
			var sb = new StringBuilder();
			foreach (var o in objects)
				sb.AppendLine("[{0,8}] {1}".Fill(o.GetInstanceID(), o.name));
			return sb.ToString();
		}

		private static Int32[] GetArray(Type type)
		{
			// Only IDs are kept, so a dump holds no reference to the objects; they are looked up
			// again by ID when a difference is listed.
			return UnityEngine.Resources.FindObjectsOfTypeAll(type).Select(o => o.GetInstanceID()).ToArray();
		}

		private static Int64 GetHeapSize()
		{
			return 0;
		}

		public static void LogDiff(Dump dump2, Dump dump1, Single delay = 0.1f)
		{
			// The caller returns at once, and the comparison runs after delay seconds.
			Wait.For(delay).Then(() => LogDiffInternal(dump2, dump1));
		}

		public static void LogDiff(Dump dump1, String dump2Name, Single delay = 0.1f)
		{
			// The second dump is taken when the delay ends, not when this is called, so it
			// includes changes made during the delay.
			Wait.For(delay).Then(() => LogDiffInternal(Dump(dump2Name), dump1));
		}

		public static void LogDiffWithStoredDump(String storedDumpName, String dump2Name, Single delay = 0.1f)
		{
			LogDiff(RetrieveFromStoreAndClear(storedDumpName), dump2Name, delay);
		}

		private static void LogDiffInternal(Dump dump2, Dump dump1)
		{
			// sub holds only the IDs present in dump2 and absent from dump1; objects that were
			// destroyed between the snapshots are not listed.
			var sub = dump2 - dump1;

			var sb = new StringBuilder();

			sb.Append("{0}\n\n{1}\n\n{2}\n\n".Fill(dump1, dump2, sub));

			// Each getter searches the live objects again, so an object counted in sub but
			// destroyed since then is missing from its name list.
			var gos = sub.GetGameObjects();
			var tex = sub.GetTextures();
			var mat = sub.GetMaterials();
			var mes = sub.GetMeshes();
			sb.Append("GameObjects ({0}):\n{1}\n".Fill(gos.Length, GetAllNames(gos)));
			sb.Append("Textures ({0}):\n{1}\n".Fill(tex.Length, GetAllNames(tex)));
			sb.Append("Materials ({0}):\n{1}\n".Fill(mat.Length, GetAllNames(mat)));
			sb.Append("Meshes ({0}):\n{1}\n".Fill(mes.Length, GetAllNames(mes)));


			M.Log(sb.ToString());
		}

		public static Dump RetrieveFromStoreAndClear(String name)
		{
			// A null store means nothing has been stored yet, so the store is created and there is
			// nothing to return.
			if (store == null)
			{
				store = new Dictionary<String, Dump>();
				return null;
			}
			if (store.ContainsKey(name))
			{
				var d = store[name];
				store.Remove(name);
				return d;
			}
			return null;
		}

		public static Dump RetrieveFromStore(String name)
		{
			if (store == null)
			{
				store = new Dictionary<String, Dump>();
				return null;
			}
			if (store.ContainsKey(name))
				return store[name];
			return null;
		}

		public static void Store(String name, Dump dump)
		{
			if (store == null)
				store = new Dictionary<string, Dump>();
			// A duplicate name replaces the earlier dump and logs a warning, where Add would
			// throw.
			if (store.ContainsKey(name))
			{
				M.LogWarning("Overwriting AssetProfiler.Store key: " + name);
				store[name] = dump;
			}
			else
			{
				store.Add(name, dump);
			}
		}
	}

	public class Dump
	{
		private readonly Int32[] gameObjects;
		private readonly Int32[] materials;
		private readonly Int32[] meshes;
		private readonly Int64 monoHeapSize;
		private readonly Int64 monoUsedHeapSize;
		private readonly String name;
		private readonly Int32[] renderTextures;
		private readonly Int32[] textures;

		public Dump(
			String name,
			Int32[] gameObjects,
			Int32[] materials,
			Int32[] meshes,
			Int64 monoHeapSize,
			Int64 monoUsedHeapSize,
			Int32[] renderTextures,
			Int32[] textures)
		{
			this.gameObjects = gameObjects;
			this.materials = materials;
			this.meshes = meshes;
			this.monoHeapSize = monoHeapSize;
			this.monoUsedHeapSize = monoUsedHeapSize;
			this.name = name;
			this.renderTextures = renderTextures;
			this.textures = textures;
		}

		/// <summary>
		/// Returns the IDs of objs2 that are not in objs1, using a nested linear scan. For example,
		/// objs1 {1,2,3} and objs2 {2,4} give {4}; a repeated ID in objs2 is kept each time.
		/// </summary>
		private static Int32[] Diff(IEnumerable<Int32> objs1, IEnumerable<Int32> objs2)
		{
			var a = new List<Int32>();
			foreach (var id2 in objs2)
			{
				var found = false;
				foreach (var id1 in objs1)
					if (id1 == id2)
					{
						found = true;
						break;
					}
				if (!found)
					a.Add(id2);
			}
			return a.ToArray();
		}

		/// <summary>
		/// Scans every object of the type and keeps those whose ID is in array, so the result
		/// follows the order of FindObjectsOfTypeAll, not the order of array.
		/// </summary>
		private static T[] GetAll<T>(Type type, IEnumerable<Int32> array) where T : Object
		{
			return UnityEngine.Resources.FindObjectsOfTypeAll(type)
				.Cast<T>()
				.Where(o => array.Contains(o.GetInstanceID()))
				.ToArray();
		}

		public GameObject[] GetGameObjects()
		{
			return GetAll<GameObject>(typeof (GameObject), gameObjects);
		}

		public Material[] GetMaterials()
		{
			return GetAll<Material>(typeof(Material), materials);
		}

		public Mesh[] GetMeshes()
		{
			return GetAll<Mesh>(typeof(Mesh), meshes);
		}

		public Texture[] GetTextures()
		{
			return GetAll<Texture>(typeof(Texture), textures);
		}

		public override String ToString()
		{
			var sb = new StringBuilder();
			sb.AppendFormat("Dump: {0}\n", name);
			sb.AppendFormat("game objects: {0:N0}\n", gameObjects.Length);
			sb.AppendFormat("textures: {0:N0}\n", textures.Length);
			sb.AppendFormat("materials: {0:N0}\n", materials.Length);
			sb.AppendFormat("meshes: {0:N0}\n", meshes.Length);
			sb.AppendFormat("render textures: {0:N0}\n", renderTextures.Length);
			sb.AppendFormat("heap size: {0:N0}\n", monoHeapSize);
			sb.AppendFormat("used heap size: {0:N0}\n", monoUsedHeapSize);
			return sb.ToString();
		}

		/// <summary>
		/// Read the operands as later minus earlier: ID arrays go through Diff, and the heap
		/// figures are plain differences. For example, used heap 900 minus 700 gives 200.
		/// </summary>
		public static Dump operator -(Dump d2, Dump d1)
		{
			var n = "comparison: {0} vs {1}".Fill(d1.name, d2.name);
			var go = Diff(d1.gameObjects, d2.gameObjects);
			var te = Diff(d1.textures, d2.textures);
			var ma = Diff(d1.materials, d2.materials);
			var me = Diff(d1.meshes, d2.meshes);
			var rt = Diff(d1.renderTextures, d2.renderTextures);
			return new Dump(n, go, ma, me, d2.monoHeapSize - d1.monoHeapSize, d2.monoUsedHeapSize - d1.monoUsedHeapSize, rt, te);
		}
	}
}
