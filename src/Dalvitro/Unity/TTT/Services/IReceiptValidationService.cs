/*
 * Has a Start call and exposes whether the player has spent.
 */
namespace Dalvitro.Unity.TTT.Services
{
	public interface IReceiptValidationService
	{
		bool HasPlayerSpent { get; }
		void Start();
	}
}
