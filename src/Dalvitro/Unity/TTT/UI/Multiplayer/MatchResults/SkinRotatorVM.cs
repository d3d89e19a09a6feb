/*
 * Drives the skin-unlock animation. It can pick random decoy skins, each different from the
 * previous pick, and flip between the player's original skin and the new target skin. The decoy
 * pool is built once in the constructor from the skin repository.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults
{
    using System.Linq;
    using Atlases;
    using Extensions;
    using Dalvitro.Unity.Extensions;
    using Models.Repositories;
    using Ui.Orthographic;
    using Sprite = Ui.Orthographic.Sprite;


    public class SkinRotatorVM
    {
        private readonly ushort originalId, targetId;
        
        private readonly ushort[] skinIds;
        
        private ushort currentId, currentRandId;

        
        public SkinRotatorVM(IBatSkinRepo skinRepo, ushort originalId, ushort targetId, bool isNew)
        {
            this.originalId = originalId;
            this.targetId   = targetId;
            
            currentId = originalId;
            
            // The decoy pool leaves out id 0, id 37 and the target skin, so a random pick can
            // never land on the skin being revealed.
            skinIds = skinRepo
                .GetAll()
                .Where(s => s.Id != 0 && s.Id != targetId && s.Id != 37)
                .Select(s => s.Id)
                .ToArray()
            ;
            
            TargetSprite = BatSkinSelectorAtlas.GetSkinById(targetId);
            IsNew = isNew;
        }


        public bool IsNew { get; private set; }
        
        public Sprite TargetSprite { get; private set; }
        
        
        public Sprite GetRandomSprite()
        {
            int attempts = 0;
            
            // Retries up to 1000 times to get an id different from the last one. currentRandId
            // starts at 0, which the pool excludes, so the first pick always succeeds. If the pool
            // holds only one id, later calls give up and return that same id again.
            while (attempts++ < 1000)
            {
                ushort randId = skinIds.PickRandom();
                
                if (currentRandId != randId)
                {
                    currentRandId = randId;
                    break;
                }
            }
            
            return BatSkinSelectorAtlas.GetSkinById(currentRandId);
        }


        public ushort ToggleSkinId()
        {
            // Starts at originalId, so the first call returns targetId and later calls alternate.
            // If both ids are equal, every call returns that id.
            return currentId = (currentId == originalId ? targetId : originalId);
        }
    }
}
