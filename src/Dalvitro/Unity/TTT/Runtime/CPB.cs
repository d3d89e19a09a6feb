/*
 * Keeps one integer setting in memory, loaded from an IKeyValueStore under a fixed key with a
 * default, and saves it back on every change. Each change calls the constructor callback and any
 * handlers added through FB with the old and new value.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CPB
    {
        readonly IKeyValueStore settings;
        readonly String id;
        Int32 currentValue;
        Action<Int32, Int32> onModify;

        public CPB(String aId, Int32 aDefaultValue, IKeyValueStore aSettings, Action<Int32, Int32> aOnModify = null)
        {
            this.id = aId;
            this.settings = aSettings;
            this.currentValue = aSettings.LoadInt(aId, aDefaultValue);
            // The no-op fallback lets the GB setter call Invoke without a null check even when no
            // callback is given.
            this.onModify = aOnModify ?? delegate(Int32 aOldValue, Int32 aNewValue)
            {
                // NOOP
            };
        }

        public Int32 GB
        {
            get
            {
                return this.currentValue;
            }

            set
            {
                // Assigning the current value again neither saves nor notifies; changing 3 to 5
                // saves 5 first and then calls back with (3, 5).
                if (this.currentValue != value)
                {
                    Int32 aOldValue = this.currentValue;

                    this.currentValue = value;
                    this.settings.SaveInt(this.id, this.currentValue);

                    this.onModify.Invoke(aOldValue, this.currentValue);
                }
            }
        }

        public event Action<Int32, Int32> FB
        {
            add
            {
                this.onModify += value;
            }

            remove
            {
                this.onModify -= value;
            }
        }
    }
}
