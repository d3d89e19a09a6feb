using System;
using Firebase.Analytics;

namespace Dalvitro.Unity.TTT.Analytics
{
    /// <summary>
    /// A <see cref="Parameter"/> that can also be converted to a native analytics instance.
    /// </summary>
    public interface IAnalyticsParameter
    {
        /// <summary>
        /// The name of this parameter.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The underlying type of this parameter.
        /// </summary>
        Type Type { get; }

        /// <summary>
        /// The value of this parameter.
        /// </summary>
        object Value { get; }

        /// <summary>
        /// Discover the <see cref="Parameter"/> equivalent for this instance.
        /// </summary>
        Parameter ToFirebase();
    }
}
