namespace Dalvitro.Unity.TTT.Runtime
{
    public static class PM
    {
        /// <summary>
        /// Releases one reference; a null reference is skipped.
        /// </summary>
        public static void AB<A>(IRetainable<A> reference)
        {
            if (reference != null)
            {
                reference.Release();
            }
        }
    }
}
