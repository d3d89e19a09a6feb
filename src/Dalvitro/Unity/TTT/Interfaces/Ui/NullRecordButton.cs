/*
 * Record button with no UI: displaying, hiding, game and match completion, recover and restore all
 * do nothing, so they may be called in any order.
 */
namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
    public class NullRecordButton : IRecordButton
    {
        public void Display()
        {
        }

        public void GameComplete()
        {
        }

        public void Hide()
        {
        }

        public void MatchComplete()
        {
        }

        public void Recover()
        {
        }

        public void Restore()
        {
        }
    }
}
