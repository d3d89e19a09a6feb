/*
 * An ADE whose score is a CDE, created only after the base constructor has passed the object to
 * the controller's ZB, so get_QB returns null during that call.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public sealed class BDE : ADE
    {
        private CDE _score;

        public BDE(UW player, FDE controller) : base(player, controller)
        {
            set_QB(new CDE());
        }

        public CDE get_QB()
        {
            return _score;
        }

        private void set_QB(CDE value)
        {
            _score = value;
        }
    }
}
