/*
 * The two ends carry opposite signs: Near is -1 and Far is 1.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
	public enum Ends
	{
		Near = -1,
		Far = 1
	}
}
