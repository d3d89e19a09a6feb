/*
 * Wraps a UW player for an FDE controller: construction registers the wrapper with the controller
 * and sets the state byte GB to 4, while most properties forward to the player, and KB and NB
 * write through to it.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public abstract class ADE : YW
    {
        private readonly UW _player;
        private byte _state;
        private ZW _controller;
        private NAB _status;

        protected ADE(UW player, FDE controller)
        {
            _player = player;
            // ZB receives this before MB and GB are assigned and before any subclass constructor
            // body runs, so anything it reads from them still holds default values.
            controller.ZB(this);
            MB = controller;
            GB = 4;
        }

        public byte GB
        {
            get => _state;
            private set => _state = value;
        }

        public ushort HB => _player.NB;

        public string IB => _player.OB;

        public LAB JB => _player.PB;

        public uint KB
        {
            get => _player.QB;
            set => _player.QB = value;
        }

        public uint LB => _player.RB;

        public ZW MB
        {
            get => _controller;
            private set => _controller = value;
        }

        public ushort NB
        {
            get => _player.SB;
            set => _player.SB = value;
        }

        public NAB OB
        {
            get => _status;
            private set => _status = value;
        }
    }
}
