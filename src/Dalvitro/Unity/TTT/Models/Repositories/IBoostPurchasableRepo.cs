/*
 * Declares a repository type that adds nothing to IRepo<BoostPurchasable>.
 */
namespace Dalvitro.Unity.TTT.Models.Repositories
{
    public interface IBoostPurchasableRepo : IRepo<BoostPurchasable>
    {
    }
}
