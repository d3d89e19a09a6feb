/*
 * Declares a record button's display, hide, completion and recovery calls.
 */
namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
	public interface IRecordButton
	{
		void Display();

		void GameComplete();

		void Hide();

		void MatchComplete();

		void Recover();

		void Restore();
	}
}
