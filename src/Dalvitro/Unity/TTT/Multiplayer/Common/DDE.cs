/*
 * An ADE whose score is an EDE, created after the base constructor has registered the object, so
 * get_QB returns null while ZB runs.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public sealed class DDE : ADE
    {
        private EDE _score;

        public DDE(UW player, FDE controller) : base(player, controller)
        {
            set_QB(new EDE());
        }

        public EDE get_QB()
        {
            return _score;
        }

        private void set_QB(EDE value)
        {
            _score = value;
        }
    }
}
