/*
 * Screen aspect ratios, where zero, the default value, means unknown.
 */
namespace Dalvitro.Unity.Widgets
{
	public enum AspectRatio : int
	{
		unknown = 0,
		_3to2 = 1,
		_4to3 = 2,
		_16to9 = 3,
		_15to9 = 4,
		_18to9 = 5,
		_185to9 = 6,
		_195to9 = 7,
		_16to10 = 8,
		_43to3 = 9
	}
}
