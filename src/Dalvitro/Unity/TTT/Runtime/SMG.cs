namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    /// <summary>
    /// Selects one LMF for a difficulty, using the predicate to filter and the selector to map to
    /// YMF.
    /// </summary>
    public interface SMG
    {
        /// <summary>
        /// Filters the specified type of differently from current mode.
        /// </summary>
        /// <param name="difficulty">The difficulty.</param>
        [DIF]
        LMF DB(int difficulty, Func<LMF, bool> predicate, Func<LMF, YMF> selector);
    }
}
