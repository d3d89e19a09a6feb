/*
 * Copies the arena from the model at construction; Game stays unset until something assigns it
 * through its public setter.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;

namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public class MiniGameViewModel
    {
        public ArenaData Arena { get; private set; }
        public IMiniGame Game { get; set; }

        public MiniGameViewModel(MiniGameModel model)
        {
            this.Arena = model.Arena;
        }
    }
}
