/*
 * Holds an integer setting loaded from an IKeyValueStore under a key, saves each accepted change
 * and notifies subscribers with the old and new value. A validation predicate can reject writes,
 * and notifications can be paused and resumed while saving goes on.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ObservableInt
    {
        readonly IKeyValueStore settings;
        readonly String id;
        readonly Func<Int32, Boolean> validate;
        Action<Int32, Int32> onModify;
        Boolean notificationsSuspended;
        Int32 currentValue;

        public ObservableInt(String aId, Int32 aDefaultValue, IKeyValueStore aSettings, Func<Int32, Boolean> aValidate = null, Action<Int32, Int32> aOnModify = null)
        {
            this.id = aId;
            this.settings = aSettings;
            this.currentValue = aSettings.LoadInt(aId, aDefaultValue);
            // Without a predicate every value is accepted.
            this.validate = aValidate ?? delegate(Int32 aValue)
            {
                return true;
            };
            this.onModify = aOnModify ?? delegate(Int32 aOldValue, Int32 aNewValue)
            {
                // NOOP
            };
        }

        public event Action<Int32, Int32> Changed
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

        public Int32 Value
        {
            get
            {
                return this.currentValue;
            }

            set
            {
                // A rejected value is dropped silently: nothing is stored or saved, and no one is
                // notified.
                if (!this.validate.Invoke(value))
                {
                    return;
                }

                if (this.currentValue != value)
                {
                    Int32 aOldValue = this.currentValue;

                    this.currentValue = value;
                    this.settings.SaveInt(this.id, this.currentValue);

                    // While suspended the value is still updated and saved; only the callback is
                    // skipped.
                    if (!this.notificationsSuspended)
                    {
                        this.onModify.Invoke(aOldValue, this.currentValue);
                    }
                }
            }
        }

        public void ResumeNotifications()
        {
            // Changes made while suspended are not replayed, so subscribers never see them.
            this.notificationsSuspended = false;
        }

        /// <summary>
        /// Suspends notifications for later changes until ResumeNotifications is called.
        /// </summary>
        public void SuspendNotifications()
        {
            this.notificationsSuspended = true;
        }
    }
}
