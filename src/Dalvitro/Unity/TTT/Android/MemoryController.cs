/*
 * Meets IMemoryController on Android with Initialise and Dispose that do nothing.
 */
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Android
{
    public class MemoryController : IMemoryController
    {
        public void Dispose()
        {
            
        }

        public void Initialise()
        {
           
        }
    }
}
