/*
 * Base interface with two string getters and one int getter.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public interface OZF
    {
        string KB();
        string LB();
        int MB();
    }
}
