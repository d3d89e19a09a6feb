/*
 * Names screen aspect ratios, with unknown first as the zero default.
 */
namespace Lanrimex.Unity.Core
{
    public enum AspectRatio
    {
        unknown,
        _3to2,
        _4to3,
        _16to9,
        _15to9,
        _18to9,
        _185to9,
        _195to9,
        _16to10,
        _43to3
    }
}
