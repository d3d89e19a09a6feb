using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    ///     An attribute to used for annotation
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class OHF : Attribute
    {
        /// <summary>
        ///     Set attribute of the current object
        /// </summary>
        /// <param name="required">the required value</param>
        public OHF(bool required)
        {
            Required = required;
        }

        /// <summary>
        ///     Gets or sets a value indicating whether or not the annotated item is required
        /// </summary>
        /// <value>
        ///     <c>true</c> if required; otherwise, <c>false</c>.
        /// </value>
        [ZHF]
        public bool Required { get; set; }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // Equal only to another OHF with the same Required value; null or any other type
            // compares unequal.
            var attribute = obj as OHF;
            return attribute != null && attribute.Required == Required;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
