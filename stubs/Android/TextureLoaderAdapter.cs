// Stands in for the Java side of the Android plugin: the engine stand-in renders nothing, so no texture is filled.
namespace AndroidPlugins
{
	public class TextureLoaderAdapter
	{
		public static void Load(string path, int texturePointer, int channels)
		{
		}
	}
}
