/*
 * Defers building a value until Get is first read, then returns the cached result.
 */
using System;
using System.Collections.Generic;

namespace Dalvitro.Unity
{
    public class Lazy<T>
    {
        private readonly Func<T> creator;

        private T wrapped;

        public Lazy(Func<T> creator)
        {
            this.creator = creator;
        }

        public T Get
        {
            get
            {
                // A cached default(T) such as null or 0 counts as not yet created, so creator runs
                // again on the next read.
                if (!EqualityComparer<T>.Default.Equals(wrapped, default(T)))
                {
                    return wrapped;
                }

                return wrapped = creator();
            }
        }
    }
}
