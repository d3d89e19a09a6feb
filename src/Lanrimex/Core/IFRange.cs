/*
 * Contract for a float range exposing its bounds and a membership test.
 */
namespace Lanrimex.Core
{
    public interface IFRange
    {
        float Max { get; }
        float Min { get; }
        bool Contains(float f);
    }
}
