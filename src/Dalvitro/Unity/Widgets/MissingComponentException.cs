/*
 * An exception whose message names the instance and the full name of the component type T it
 * lacked.
 */
using System;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.Widgets
{
    public class MissingComponentException<T> : ApplicationException
    {
        public MissingComponentException(string name)
            : base(StringExtensions.Fill("The instance named [{0}] had no component of type [{1}].",
                                         name, typeof(T).GetFullNameAvodingObfuscationWarning()))
        { }
    }
}
