/*
 * Groups seven persisted preferences, five floats held in XOB wrappers and two enums held in CPB
 * wrappers as Int32, all sharing one settings store. Grip, offset, opacity and touch forward their
 * change callbacks to public events, while ambient, ball and music raise none here. FC takes an
 * EPB snapshot of all seven values, and the snapshot's methods later compare it with the live
 * values and call a handler only for those that differ.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FPB : IDisposable
    {
        readonly XOB ambient;
        readonly XOB ball;
        readonly CPB grip;
        readonly XOB music;
        readonly XOB offset;
        readonly XOB opacity;
        readonly CPB touch;
        /// <summary>
        /// Back the events UB, VB, WB and XB; ambient, ball and music have no matching handler
        /// field.
        /// </summary>
        Action<APB> onGripChanged;
        Action<Single> onOffsetChanged;
        Action<Single> onOpacityChanged;
        Action<ZOB> onTouchChanged;

        public FPB(CT aSettings)
        {
            // Handlers start as no-ops so the forwarding callbacks passed below can invoke them
            // before anything subscribes.
            this.onGripChanged = delegate(APB aValue)
            {
                // NOOP
            };

            this.onOffsetChanged = delegate(Single aValue)
            {
                // NOOP
            };

            this.onOpacityChanged = delegate(Single aValue)
            {
                // NOOP
            };

            this.onTouchChanged = delegate(ZOB aValue)
            {
                // NOOP
            };

            // Each XOB gets its key, a default, the shared store, a lambda handing the value to
            // GK.BB with two bounds, and an optional change callback; passing null here means
            // ambient changes raise no event from this class.
            this.ambient = new XOB("Preferences.Ambient", 0.7F, aSettings, aValue => GK.BB(aValue, 0.0F, 1.0F), null);
            this.ball = new XOB("Preferences.Ball", 0.8F, aSettings, aValue => GK.BB(aValue, 0.0F, 1.0F), null);
            // Grip is kept as an Int32 with default 0; its callback casts the new value to APB
            // before forwarding and drops the old value.
            this.grip = new CPB("Preferences.Grip", 0, aSettings, delegate(Int32 aOldValue, Int32 aNewValue)
            {
                this.onGripChanged.Invoke((APB) aNewValue);
            });
            this.music = new XOB("Preferences.Music", 0.6F, aSettings, aValue => GK.BB(aValue, 0.0F, 1.0F), null);
            // Offset alone passes the bounds -1 and 1 instead of 0 and 1, with a default of 0.
            this.offset = new XOB("Preferences.Offset", 0.0F, aSettings, aValue => GK.BB(aValue, -1.0F, 1.0F), delegate(Single aOldValue, Single aNewValue)
            {
                this.onOffsetChanged.Invoke(aNewValue);
            });
            this.opacity = new XOB("Preferences.Opacity", 1.0F, aSettings, aValue => GK.BB(aValue, 0.0F, 1.0F), delegate(Single aOldValue, Single aNewValue)
            {
                this.onOpacityChanged.Invoke(aNewValue);
            });
            // Touch follows the grip pattern, casting the stored Int32 to ZOB for XB subscribers.
            this.touch = new CPB("Preferences.Touch", 0, aSettings, delegate(Int32 aOldValue, Int32 aNewValue)
            {
                this.onTouchChanged.Invoke((ZOB) aNewValue);
            });
        }

        public event Action<APB> UB
        {
            add
            {
                this.onGripChanged += value;
            }

            remove
            {
                this.onGripChanged -= value;
            }
        }

        public event Action<Single> VB
        {
            add
            {
                this.onOffsetChanged += value;
            }

            remove
            {
                this.onOffsetChanged -= value;
            }
        }

        public event Action<Single> WB
        {
            add
            {
                this.onOpacityChanged += value;
            }

            remove
            {
                this.onOpacityChanged -= value;
            }
        }

        public event Action<ZOB> XB
        {
            add
            {
                this.onTouchChanged += value;
            }

            remove
            {
                this.onTouchChanged -= value;
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// YB, ZB, BC, CC and DC forward to IB on the matching XOB and add no checks of their own.
        /// </summary>
        public Single YB
        {
            get
            {
                return this.ambient.IB;
            }

            set
            {
                this.ambient.IB = value;
            }
        }

        public Single ZB
        {
            get
            {
                return this.ball.IB;
            }

            set
            {
                this.ball.IB = value;
            }
        }

        /// <summary>
        /// Grip is exposed as APB but persisted as its Int32, so the setter casts and CPB decides
        /// whether a save and notification happen.
        /// </summary>
        public APB AC
        {
            get
            {
                return (APB) this.grip.GB;
            }

            set
            {
                this.grip.GB = (Int32) value;
            }
        }

        public Single BC
        {
            get
            {
                return this.music.IB;
            }

            set
            {
                this.music.IB = value;
            }
        }

        public Single CC
        {
            get
            {
                return this.offset.IB;
            }

            set
            {
                this.offset.IB = value;
            }
        }

        public Single DC
        {
            get
            {
                return this.opacity.IB;
            }

            set
            {
                this.opacity.IB = value;
            }
        }

        public ZOB EC
        {
            get
            {
                return (ZOB) this.touch.GB;
            }

            set
            {
                this.touch.GB = (Int32) value;
            }
        }

        /// <summary>
        /// Returns a new snapshot of all seven current values; call its PB to VB methods later to
        /// act on whatever changed since.
        /// </summary>
        public EPB FC()
        {
            return new EPB(this);
        }

        /// <summary>
        /// Holds copies of the seven values taken at construction plus a reference to the live
        /// preferences, so comparisons always read current values from the owner.
        /// </summary>
        public sealed class EPB
        {
            readonly FPB preferences;
            Single ambient;
            Single ball;
            APB grip;
            Single music;
            Single offset;
            Single opacity;
            ZOB touch;

            public EPB(FPB aPreferences)
            {
                // The reference is kept because each comparison method reads the live value from
                // it when called, not when the snapshot was made.
                this.preferences = aPreferences;
                this.IB = aPreferences.YB;
                this.JB = aPreferences.ZB;
                this.KB = aPreferences.AC;
                this.LB = aPreferences.BC;
                this.MB = aPreferences.CC;
                this.NB = aPreferences.DC;
                this.OB = aPreferences.EC;
            }

            public Single IB
            {
                get
                {
                    return this.ambient;
                }

                private set
                {
                    this.ambient = value;
                }
            }

            public Single JB
            {
                get
                {
                    return this.ball;
                }

                private set
                {
                    this.ball = value;
                }
            }

            public APB KB
            {
                get
                {
                    return this.grip;
                }

                private set
                {
                    this.grip = value;
                }
            }

            public Single LB
            {
                get
                {
                    return this.music;
                }

                private set
                {
                    this.music = value;
                }
            }

            public Single MB
            {
                get
                {
                    return this.offset;
                }

                private set
                {
                    this.offset = value;
                }
            }

            public Single NB
            {
                get
                {
                    return this.opacity;
                }

                private set
                {
                    this.opacity = value;
                }
            }

            public ZOB OB
            {
                get
                {
                    return this.touch;
                }

                private set
                {
                    this.touch = value;
                }
            }

            /// <summary>
            /// Calls aHandler with the current ambient value only when GK.MB, given the snapshot
            /// value, the live value and 5, returns false; otherwise nothing happens.
            /// </summary>
            public void PB(Action<Single> aHandler)
            {
                if (!GK.MB(this.IB, this.preferences.YB, 5))
                {
                    aHandler.Invoke(this.preferences.YB);
                }
            }

            public void QB(Action<Single> aHandler)
            {
                if (!GK.MB(this.JB, this.preferences.ZB, 5))
                {
                    aHandler.Invoke(this.preferences.ZB);
                }
            }

            /// <summary>
            /// Enums compare with !=, so any grip change since the snapshot calls aHandler with the
            /// live grip, and switching back to the snapshot value before the call counts as no
            /// change.
            /// </summary>
            public void RB(Action<APB> aHandler)
            {
                if (this.KB != this.preferences.AC)
                {
                    aHandler.Invoke(this.preferences.AC);
                }
            }

            /// <summary>
            /// Music, offset and opacity use the same GK.MB test as PB, each with its own pair of
            /// values.
            /// </summary>
            public void SB(Action<Single> aHandler)
            {
                if (!GK.MB(this.LB, this.preferences.BC, 5))
                {
                    aHandler.Invoke(this.preferences.BC);
                }
            }

            public void TB(Action<Single> aHandler)
            {
                if (!GK.MB(this.MB, this.preferences.CC, 5))
                {
                    aHandler.Invoke(this.preferences.CC);
                }
            }

            public void UB(Action<Single> aHandler)
            {
                if (!GK.MB(this.NB, this.preferences.DC, 5))
                {
                    aHandler.Invoke(this.preferences.DC);
                }
            }

            /// <summary>
            /// Same exact comparison as RB, for touch.
            /// </summary>
            public void VB(Action<ZOB> aHandler)
            {
                if (this.OB != this.preferences.EC)
                {
                    aHandler.Invoke(this.preferences.EC);
                }
            }
        }
    }
}
