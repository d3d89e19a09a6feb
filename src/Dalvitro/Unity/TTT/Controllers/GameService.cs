/*
 * Exposes a single IGameService that is fetched once from SL and then returned on every read of
 * Instance.
 */
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Interfaces.GameServices;

namespace Dalvitro.Unity.TTT.Controllers
{
    public static class GameService
    {
        static readonly IGameService controller;

        /// <summary>
        /// The static constructor runs before the first member access, so whatever SL returns at
        /// that moment is kept, and a later registration is never picked up.
        /// </summary>
        static GameService()
        {
            controller = SL.Get<IGameService>();
        }

        public static IGameService Instance
        {
            get
            {
                return controller;
            }
        }
    }
}
