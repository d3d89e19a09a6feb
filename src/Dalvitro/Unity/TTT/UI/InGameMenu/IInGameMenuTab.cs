/*
 * A tab of the in-game menu. It builds its header and body under a parent with a given material,
 * reacts to display, enable and disable, updates its ticker and disposes.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.InGameMenu
{
	public interface IInGameMenuTab
	{
		void CreateBody(IInstance parent, IMaterialis material);
		void CreateHeader(IInstance parent, IMaterialis material, Point position);

		void Displayed();
		void Disable();
		void Enable();

		void Dispose();
		void UpdateTicker();
	}
}
