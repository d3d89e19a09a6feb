/*
 * Declares a BatSkin repository type that adds nothing to IRepo<BatSkin>.
 */
namespace Dalvitro.Unity.TTT.Models.Repositories
{
    public interface IBatSkinRepo : IRepo<BatSkin>
    {
    }
}
