namespace Dalvitro.Unity.TTT.Runtime
{
    public static class References
    {
        /// <summary>
        /// Releases one reference; a null reference is skipped.
        /// </summary>
        public static void ReleaseIfNotNull<A>(IRetainable<A> reference)
        {
            if (reference != null)
            {
                reference.Release();
            }
        }
    }
}
