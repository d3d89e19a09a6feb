/*
 * Lazily builds one shared holder of shader and texture repositories, reached only through
 * Instance, since both constructors are private.
 */
namespace Dalvitro.Unity.TTT.UI
{
    public class AssetRepo
    {
        static AssetRepo instance;
        /// <summary>
        /// The first read creates the object and later reads return that same one.
        /// </summary>
        public static AssetRepo Instance { get { return instance ?? (instance = new AssetRepo()); } }

        AssetRepo()
        {
            this.Textures = new TextureRepo();
            this.Shaders = new ShaderRepo();
        }

        AssetRepo(ShaderRepo shaders, TextureRepo textures)
        {
            this.Textures = textures;
            this.Shaders = shaders;
        }

        public ShaderRepo Shaders { get; private set; }
        public TextureRepo Textures { get; private set; }
    }
}
