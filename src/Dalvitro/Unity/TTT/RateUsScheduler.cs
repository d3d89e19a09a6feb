/*
 * Decides when to show the rate-us prompt. A lazily created singleton keeps a DataType whose
 * opt-out flag, next display time and last store and email versions are persisted through datums
 * in the local store, and whose last positive occurrence lives only in memory. Game code reports
 * events through Record; DisplayIfAppropriate later checks that state and, if every gate passes,
 * opens the prompt after a delay on a reusable timer.
 */
using System;
using JetBrains.Annotations;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Data.Datums;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using UnityEngine;

namespace Dalvitro.Unity.TTT
{
    public class RateUsScheduler
    {
        static RateUsScheduler instance;

        readonly DataType data;
        readonly RecordType record;
        readonly ReusableTimer displayTimer;

        RateUsScheduler()
        {
            displayTimer = new ReusableTimer();
            data = new DataType();
            record = new RecordType(data);
        }

        public RecordType Record
        {
            get { return record; }
        }

        public static RateUsScheduler Instance
        {
            get
            {
                // Created on first access and kept for the life of the process; Reset disposes its
                // timer but keeps the instance.
                return instance ?? (instance = new RateUsScheduler());
            }
        }

        public void CancelDisplay()
        {
            displayTimer.Stop();
            data.LastPositiveOccurrence = null;
        }

        public void DisplayIfAppropriate(float delay, Action onDisplayComplete)
        {
            if (data.NeverAskToRate)
            {
                return;
            }

            // Stays quiet until the running time passes the scheduled display time; a fresh
            // install stores 0, so this gate opens once running time is above zero.
            if (data.NextDisplayInSeconds >= Data.Settings.History.RunningTime)
            {
                return;
            }

            // Opening the store or the email app records the current version, blocking the prompt
            // until the app version rises.
            if (data.AppStoreOpenedVersion >= Config.Version)
            {
                return;
            }

            if (data.EmailAppOpenedVersion >= Config.Version)
            {
                return;
            }

            if (!data.LastPositiveOccurrence.HasValue)
            {
                return;
            }

            // The HasValue check above makes this nullable difference non-null. E.g. an occurrence
            // 90 seconds ago passes the two-minute cut-off, while one 3 minutes ago does not.
            var timeSincePositiveOccurrence = DateTime.UtcNow - data.LastPositiveOccurrence;
            var cutOff = new TimeSpan(0, 2, 0);
            if (timeSincePositiveOccurrence > cutOff)
            {
                return;
            }

            // Clearing the occurrence first means one positive event triggers at most one prompt,
            // and a pending earlier display is stopped before the new one starts.
            Record.ResetPositiveOccurrence();

            displayTimer.Stop();

            // The screen is created now, but PrepareAndDisplay only runs once the delay has
            // elapsed.
            var rateUsScreen = SL.Resolver.Get<IScreenFactory>().CreateRateUs(true);

            displayTimer.Start(
                delay,
                () => rateUsScreen.PrepareAndDisplay(onDisplayComplete)
            );
        }

        public void ScheduleForLater(int seconds)
        {
            // Only moves the display time later: with running time 1000 and seconds 7200 the
            // target is 8200, stored unless a later value such as 9000 is already there.
            var scheduleFor = Settings.History.RunningTime + seconds;

            if (data.NextDisplayInSeconds > scheduleFor)
            {
                return;
            }

            data.NextDisplayInSeconds = scheduleFor;
        }

        public static void Reset()
        {
            if (instance != null)
            {
                instance.displayTimer.DisposeIfNotNull();
            }
        }

        /// <summary>
        /// Write-side view on the same DataType: PositiveFinish and PositiveOccurrence both stamp
        /// the current UTC time, while NegativeFinish and ResetPositiveOccurrence both clear it.
        /// </summary>
        public class RecordType
        {
            readonly DataType data;

            public RecordType(DataType data)
            {
                this.data = data;
            }

            public void StoreOpened()
            {
                data.AppStoreOpenedVersion = Config.Version;
            }

            public void EmailAppOpened()
            {
                data.EmailAppOpenedVersion = Config.Version;
            }

            public void NegativeFinish()
            {
                data.LastPositiveOccurrence = null;
            }

            public void NeverAskToRate()
            {
                data.NeverAskToRate = true;
            }

            public void PositiveFinish()
            {
                data.LastPositiveOccurrence = DateTime.UtcNow;
            }

            public void PositiveOccurrence()
            {
                data.LastPositiveOccurrence = DateTime.UtcNow;
            }

            public void ResetPositiveOccurrence()
            {
                data.LastPositiveOccurrence = null;
            }
        }

        public class DataType
        {
            readonly StringDatum appStoreOpenedVersion;
            readonly StringDatum emailAppOpenedVersion;
            readonly BoolDatum neverAskToRate;
            readonly IntDatum nextDisplayInSeconds;

            [UsedImplicitly]
            public DataType()
            {
                var localStore = SL.Get<ILocalStore>();

                // Stored as a string with a null default, a validator that accepts anything and an
                // identity conversion.
                appStoreOpenedVersion = new StringDatum(
                    StoreKeys.RateUsScheduler.AppStoreOpenedVersion,
                    null,
                    localStore,
                    s => true,
                    s => s
                );

                emailAppOpenedVersion = new StringDatum(
                    StoreKeys.RateUsScheduler.EmailAppOpenedVersion,
                    null,
                    localStore,
                    s => true,
                    s => s
                );

                neverAskToRate = new BoolDatum(
                    StoreKeys.RateUsScheduler.NeverAskToRate,
                    false,
                    localStore
                );

                nextDisplayInSeconds = new IntDatum(
                    StoreKeys.RateUsScheduler.NextDisplayInSeconds,
                    0,
                    localStore
                );
            }

            public Version AppStoreOpenedVersion
            {
                get
                {
                    return new Version(appStoreOpenedVersion.Value ?? "0.0.0.0");
                }

                set
                {
                    appStoreOpenedVersion.Value = value.ToString();
                }
            }

            public Version EmailAppOpenedVersion
            {
                get
                {
                    return new Version(emailAppOpenedVersion.Value ?? "0.0.0.0");
                }

                set
                {
                    emailAppOpenedVersion.Value = value.ToString();
                }
            }

            /// <summary>
            /// Plain auto-property rather than a datum, so it is lost when the app restarts.
            /// </summary>
            public DateTime? LastPositiveOccurrence { get; set; }

            public bool NeverAskToRate
            {
                get
                {
                    return neverAskToRate.Value;
                }

                set
                {
                    neverAskToRate.Value = value;
                }
            }

            public int NextDisplayInSeconds
            {
                get
                {
                    return nextDisplayInSeconds.Value;
                }

                set
                {
                    nextDisplayInSeconds.Value = value;
                }
            }
        }
    }
}
