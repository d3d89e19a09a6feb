/*
 * Combines XGB and WGB and adds two lookups that map an int to a Vector3.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface TTC : XGB, WGB
    {
        Vector3 YC(int p0);

        Vector3 ZC(int p0);
    }
}
