// Stand-in for the Unity engine: plain holders for what renders (materials, shaders, textures, meshes, renderers, cameras, lights, fonts); nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextureFormat { ARGB32 = 5, RGB24 = 3, RGBA32 = 4 }
	public enum RenderTextureFormat { ARGB32 = 0 }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureWrapMode { Repeat, Clamp }
	public enum SkinQuality { Auto = 0, Bone1 = 1, Bone2 = 2, Bone4 = 4 }
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum RenderingPath { UsePlayerSettings = -1, VertexLit, Forward, DeferredLighting }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum TextAlignment { Left, Center, Right }

	public class Shader : Object
	{
		private Shader() { }

		public bool isSupported { get { return true; } }

		/// <summary>
		/// Any name gives a new shader here, and isSupported is always true; Unity gives null for a
		/// shader name it cannot find.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		private Material() { }

		public Material(Shader shader) { this.shader = shader; }

		public Material(Material source)
		{
			shader = source.shader;
			renderQueue = source.renderQueue;
			properties = new Dictionary<string, object>(source.properties);
			name = source.name;
		}

		public Shader shader { get; set; }
		public int renderQueue { get; set; } = 2000;
		public int passCount { get { return 1; } }

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return Get("_MainTex_ST_offset", Vector2.zero); } set { properties["_MainTex_ST_offset"] = value; } }
		public Vector2 mainTextureScale { get { return Get("_MainTex_ST_scale", new Vector2(1f, 1f)); } set { properties["_MainTex_ST_scale"] = value; } }

		/// <summary>
		/// Only properties that were set on this material count here; Unity asks whether the shader
		/// declares the name, whether it was set or not.
		/// </summary>
		public bool HasProperty(string name) { return properties.ContainsKey(name); }
		public void SetColor(string name, Color value) { properties[name] = value; }
		public Color GetColor(string name) { return Get(name, Color.white); }
		public void SetFloat(string name, float value) { properties[name] = value; }
		public float GetFloat(string name) { return Get(name, 0f); }
		public void SetTexture(string name, Texture value) { properties[name] = value; }
		public Texture GetTexture(string name) { return Get<Texture>(name, null); }
		/// <summary>
		/// No pass is set up and nothing is drawn, yet this stub always reports success.
		/// </summary>
		public bool SetPass(int pass) { return true; }

		internal override Object CloneObject() { return new Material(this) { name = name + "(Clone)" }; }

		private T Get<T>(string key, T otherwise) { return properties.TryGetValue(key, out object value) && value is T t ? t : otherwise; }
	}

	public class Texture : Object
	{
		internal int w;
		internal int h;

		public int width { get { return w; } }
		public int height { get { return h; } }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; }
	}

	public class Texture2D : Texture
	{
		private Texture2D() : this(2, 2, TextureFormat.RGBA32, false) { }

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			w = width;
			h = height;
			this.format = format;
		}

		public TextureFormat format { get; private set; }

		/// <summary>
		/// SetPixels, Apply and ReadPixels keep no pixels here, so EncodeToJPG below gives an empty
		/// array where Unity would give the encoded image.
		/// </summary>
		public void SetPixels(Color[] colors) { }
		public void Apply() { }

		public bool Resize(int width, int height)
		{
			w = width;
			h = height;
			return true;
		}

		public void ReadPixels(Rect source, int destX, int destY) { }
		public IntPtr GetNativeTexturePtr() { return IntPtr.Zero; }
		public int GetNativeTextureID() { return 0; }
		public byte[] EncodeToJPG() { return new byte[0]; }

		public bool LoadImage(byte[] data)
		{
			// Only the size is read from a PNG header; the pixels stay blank.
			if (data != null && data.Length >= 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
				Resize(ReadInt(data, 16), ReadInt(data, 20));
			// Any non-null array counts as loaded here, even if it is no image; Unity returns
			// false for data it cannot decode.
			return data != null;
		}

		private static int ReadInt(byte[] data, int at) { return (data[at] << 24) | (data[at + 1] << 16) | (data[at + 2] << 8) | data[at + 3]; }
	}

	public class Cubemap : Texture
	{
		private Cubemap() { }
	}

	public class RenderTexture : Texture
	{
		private RenderTexture() { }

		public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.ARGB32) { }

		public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
		{
			w = width;
			h = height;
			this.depth = depth;
			this.format = format;
		}

		public int depth { get; set; }
		public RenderTextureFormat format { get; set; }

		public static RenderTexture active { get; set; }

		/// <summary>
		/// Each call makes a new texture and ReleaseTemporary drops nothing, where Unity hands back
		/// released temporaries from a pool.
		/// </summary>
		public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return new RenderTexture(width, height, depthBuffer); }
		public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format) { return new RenderTexture(width, height, depthBuffer, format); }
		public static void ReleaseTemporary(RenderTexture temp) { }

		public bool Create() { return true; }
		public void Release() { }
		public void DiscardContents() { }
	}

	public sealed class Mesh : Object
	{
		public Mesh() { }

		public Vector3[] vertices { get; set; } = new Vector3[0];
		// As in the engine, reading the triangles gives a copy, and setting them takes one.
		private int[] tris = new int[0];
		public int[] triangles { get { return (int[])tris.Clone(); } set { tris = (int[])value.Clone(); } }
		public Vector2[] uv { get; set; } = new Vector2[0];
		public Vector2[] uv2 { get; set; } = new Vector2[0];
		public Vector2[] uv3 { get; set; } = new Vector2[0];
		public Color[] colors { get; set; } = new Color[0];
		public Vector3[] normals { get; set; } = new Vector3[0];
		public Bounds bounds { get; set; }

		internal override Object CloneObject()
		{
			Mesh clone = (Mesh)base.CloneObject();
			clone.vertices = (Vector3[])vertices.Clone();
			clone.triangles = (int[])triangles.Clone();
			clone.uv = (Vector2[])uv.Clone();
			clone.uv2 = (Vector2[])uv2.Clone();
			clone.uv3 = (Vector2[])uv3.Clone();
			clone.colors = (Color[])colors.Clone();
			clone.normals = (Vector3[])normals.Clone();
			return clone;
		}

		public void Clear()
		{
			vertices = new Vector3[0];
			triangles = new int[0];
			uv = new Vector2[0];
			uv2 = new Vector2[0];
			uv3 = new Vector2[0];
			colors = new Color[0];
			normals = new Vector3[0];
		}

		public void RecalculateBounds()
		{
			if (vertices.Length == 0)
			{
				bounds = new Bounds(Vector3.zero, Vector3.zero);
				return;
			}
			Bounds b = new Bounds(vertices[0], Vector3.zero);
			foreach (Vector3 v in vertices) b.Encapsulate(v);
			bounds = b;
		}

		public void RecalculateNormals()
		{
			Vector3[] result = new Vector3[vertices.Length];
			for (int i = 0; i + 2 < triangles.Length; i += 3)
			{
				int a = triangles[i], b = triangles[i + 1], c = triangles[i + 2];
				Vector3 n = Vector3.Cross(vertices[b] - vertices[a], vertices[c] - vertices[a]);
				result[a] += n;
				result[b] += n;
				result[c] += n;
			}
			for (int i = 0; i < result.Length; i++) result[i] = result[i].normalized;
			normals = result;
		}
	}

	public sealed class MeshFilter : Component
	{
		private Mesh instance;

		public Mesh sharedMesh { get; set; }

		public Mesh mesh
		{
			get
			{
				if (instance == null || instance != sharedMesh)
				{
					instance = sharedMesh == null ? new Mesh() : (Mesh)Instantiate(sharedMesh);
					sharedMesh = instance;
				}
				return instance;
			}
			set { sharedMesh = instance = value; }
		}

		internal override Component CloneComponent()
		{
			MeshFilter clone = (MeshFilter)base.CloneComponent();
			clone.instance = null;
			return clone;
		}
	}

	public class Renderer : Component
	{
		private Material[] shared = new Material[0];
		private bool instanced;

		public bool enabled { get; set; } = true;
		/// <summary>
		/// Unity sets isVisible only while some camera draws the renderer; here, with no drawing,
		/// it means just an enabled renderer on an active object.
		/// </summary>
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
		public bool castShadows { get; set; } = true;
		public bool receiveShadows { get; set; } = true;
		public bool useLightProbes { get; set; }
		public Bounds bounds
		{
			get
			{
				Mesh mesh = GetComponent<MeshFilter>()?.sharedMesh ?? (this as SkinnedMeshRenderer)?.sharedMesh;
				return transform.TransformBounds(mesh != null ? mesh.bounds : new Bounds(Vector3.zero, Vector3.zero));
			}
		}

		public Material sharedMaterial
		{
			get { return shared.Length > 0 ? shared[0] : null; }
			set { shared = new[] { value }; instanced = false; }
		}

		public Material material
		{
			get { return materials.Length > 0 ? shared[0] : null; }
			set { shared = new[] { value }; instanced = true; }
		}

		public Material[] materials
		{
			get
			{
				if (!instanced)
				{
					shared = Array.ConvertAll(shared, m => m == null ? null : new Material(m) { name = m.name + " (Instance)" });
					instanced = true;
				}
				return (Material[])shared.Clone();
			}
			set { shared = (Material[])value.Clone(); instanced = true; }
		}

		internal override Component CloneComponent()
		{
			Renderer clone = (Renderer)base.CloneComponent();
			clone.instanced = false;
			return clone;
		}
	}

	public sealed class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }
		public SkinQuality quality { get; set; }
	}

	public sealed class TrailRenderer : Renderer
	{
		public float time { get; set; } = 5f;
	}

	public sealed class Camera : Behaviour
	{
		public bool orthographic { get; set; }
		public bool isOrthoGraphic { get { return orthographic; } set { orthographic = value; } }
		public float orthographicSize { get; set; } = 5f;
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
		public RenderTexture targetTexture { get; set; }
		public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
		public bool useOcclusionCulling { get; set; } = true;
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

		public float pixelWidth { get { return (targetTexture != null ? targetTexture.width : Screen.width) * rect.width; } }
		public float pixelHeight { get { return (targetTexture != null ? targetTexture.height : Screen.height) * rect.height; } }
		public float aspect { get { return pixelHeight == 0f ? 1f : pixelWidth / pixelHeight; } }

		/// <summary>
		/// Render does nothing here, unlike Unity, which draws the camera's view into its target at
		/// once.
		/// </summary>
		public void Render() { }

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = transform.InverseTransformDirection(position - transform.position);
			float halfHeight = orthographic ? orthographicSize : local.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float halfWidth = halfHeight * aspect;
			float x = (local.x / halfWidth + 1f) * 0.5f * pixelWidth + rect.x * pixelWidth / rect.width;
			float y = (local.y / halfHeight + 1f) * 0.5f * pixelHeight + rect.y * pixelHeight / rect.height;
			return new Vector3(x, y, local.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector2 ndc = Normalized(position);
			float halfHeight = orthographic ? orthographicSize : position.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			Vector3 local = new Vector3(ndc.x * halfHeight * aspect, ndc.y * halfHeight, position.z);
			return transform.position + transform.TransformDirection(local);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector2 ndc = Normalized(position);
			if (orthographic)
			{
				Vector3 local = new Vector3(ndc.x * orthographicSize * aspect, ndc.y * orthographicSize, nearClipPlane);
				return new Ray(transform.position + transform.TransformDirection(local), transform.forward);
			}
			float tan = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			Vector3 direction = transform.TransformDirection(new Vector3(ndc.x * tan * aspect, ndc.y * tan, 1f));
			return new Ray(transform.position + direction * nearClipPlane, direction);
		}

		private Vector2 Normalized(Vector3 screen)
		{
			float fullWidth = pixelWidth / rect.width, fullHeight = pixelHeight / rect.height;
			return new Vector2((screen.x - rect.x * fullWidth) / pixelWidth * 2f - 1f, (screen.y - rect.y * fullHeight) / pixelHeight * 2f - 1f);
		}
	}

	public sealed class Light : Behaviour
	{
		public Color color { get; set; } = Color.white;
	}

	public static class GL
	{
		public const int QUADS = 7;

		/// <summary>
		/// Every GL call here is empty, so immediate-mode drawing leaves no trace, unlike Unity.
		/// </summary>
		public static void PushMatrix() { }
		public static void PopMatrix() { }
		public static void LoadOrtho() { }
		public static void Begin(int mode) { }
		public static void End() { }
		public static void TexCoord2(float x, float y) { }
		public static void Vertex3(float x, float y, float z) { }
	}

	public static class Graphics
	{
		/// <summary>
		/// Blit copies nothing here; the destination keeps no pixels, as with every texture in this
		/// stub.
		/// </summary>
		public static void Blit(Texture source, RenderTexture dest) { }
		public static void Blit(Texture source, RenderTexture dest, Material mat) { }
		public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
	}

	public sealed class Font : Object
	{
		private Font() { }

		public Material material { get; set; }
	}

	public sealed class GUILayer : Behaviour { }

	public sealed class GUITexture : Behaviour
	{
		public Color color { get; set; } = Color.grey;
	}

	public sealed class GUIText : Behaviour
	{
		public string text { get; set; }
		public Font font { get; set; }
		public int fontSize { get; set; }
		public Material material { get; set; }
		public TextAnchor anchor { get; set; }
		public TextAlignment alignment { get; set; }
		public Vector2 pixelOffset { get; set; }
		// Nothing is drawn, so the text covers no screen area beyond its offset.
		public Rect GetScreenRect() { return new Rect(pixelOffset.x, pixelOffset.y, 0, 0); }
		public float lineSpacing { get; set; } = 1f;
		public Color color { get; set; } = Color.white;
	}
}
