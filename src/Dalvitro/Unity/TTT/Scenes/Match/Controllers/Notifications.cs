/*
 * Keeps a fixed catalogue of in-match text notifications and picks which one to show after each
 * point from what happened during the rally. RecordType is told about hits, bounces, net touches
 * and score states, and it also listens for CPU hit events. When PointWon is called it fills a
 * shared NotificationList with weighted candidates. Get then draws one candidate whose cooldown
 * has expired, unless a score state such as game point or a change of ends has suppressed display.
 * Reset clears the candidates and the rally state before the next point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    /// <summary>
    /// Owns the notification catalogue and the single list shared by itself and its RecordType;
    /// dispose it to drop the event subscription.
    /// </summary>
    public class Notifications : IDisposable
    {
        /// <summary>
        /// Indexed by notification id: every entry sits at the index equal to the id it was created
        /// with, from 0 to 61, so Get(ushort) can look an id up directly.
        /// </summary>
        private static Notification[] notifications;
        /// <summary>
        /// These fields are static but are reassigned by every constructor call, so a new instance
        /// replaces the shared catalogue and resets every cooldown to "never used".
        /// </summary>
        private static Notification ace01;
        private static Notification badServe01;
        private static Notification badServe02;
        private static Notification badServe03;
        private static Notification badServe04;
        private static Notification cpuAttackedBasicServe01;
        private static Notification cpuAttackedBasicServe02;
        private static Notification fantastic01;
        private static Notification fantastic02;
        private static Notification fantastic03;
        private static Notification fantastic04;
        private static Notification fantastic05;
        private static Notification fantastic06;
        private static Notification fantastic07;
        private static Notification good01;
        private static Notification good02;
        private static Notification good03;
        private static Notification good04;
        private static Notification good05;
        private static Notification good06;
        private static Notification good07;
        private static Notification good08;
        private static Notification good09;
        private static Notification good10;
        private static Notification good11;
        private static Notification good12;
        private static Notification good13;
        private static Notification good14;
        private static Notification great01;
        private static Notification great02;
        private static Notification great03;
        private static Notification long01;
        private static Notification lostLongRally01;
        private static Notification lostLongRally02;
        private static Notification lostLongRally03;
        private static Notification lostLongRally04;
        private static Notification lostLongRally05;
        private static Notification lostOnEdge01;
        private static Notification lostOnEdge02;
        private static Notification lostOnEdge03;
        private static Notification lostOnNet01;
        private static Notification lostOnNet02;
        private static Notification lostOnNet03;
        private static Notification lostPoint01;
        private static Notification missedServe01;
        private static Notification missedServe02;
        private static Notification placement01;
        private static Notification sideSpin01;
        private static Notification sideSpin02;
        private static Notification smashGood01;
        private static Notification smashGood02;
        private static Notification smashGreat01;
        private static Notification smashGreat02;
        private static Notification smashGreat03;
        private static Notification stamina01;
        private static Notification stamina02;
        private static Notification stamina03;
        private static Notification volley01;
        private static Notification volley02;
        private static Notification Unused01;
        private static Notification Unused02;
        private static Notification Unused03;

        /// <summary>
        /// The same list instance is handed to RecordType, which fills it, while Get reads from it
        /// and Dispose clears it.
        /// </summary>
        private readonly NotificationList list;

        /// <summary>
        /// The last argument of each factory call is the cooldown in seconds; Positive defaults to
        /// 40 and Negative to 60 when it is left out.
        /// </summary>
        public Notifications()
        {
            ace01 =
                Notification.Positive(3, TempTranslationsProvider.Get("InGameNotification_Ace01"), 0);
        
            // A dynamic notification fills its translated text with the profile name each time
            // Text is read, so a name change is picked up without rebuilding the catalogue.
            badServe01 =
                DynamicNotification.Negative(18, TempTranslationsProvider.Get("InGameNotification_BadServe01"), () => Settings.Profile.Name, 60);

            badServe02 =
                Notification.Negative(52, TempTranslationsProvider.Get("InGameNotification_BadServe02"), 60);

            badServe03 =
                Notification.Negative(13, TempTranslationsProvider.Get("InGameNotification_BadServe03"), 60);

            badServe04 =
                Notification.Negative(60, TempTranslationsProvider.Get("InGameNotification_BadServe04"), 60);

            // A 300-second cooldown means that, once RecordUsage has been called, this message
            // cannot be drawn again for five minutes.
            cpuAttackedBasicServe01 =
                Notification.Negative(20, TempTranslationsProvider.Get("InGameNotification_CpuAttackedBasicServe01"), 300);

            cpuAttackedBasicServe02 =
                Notification.Negative(58, TempTranslationsProvider.Get("InGameNotification_CpuAttackedBasicServe02"), 150);

            fantastic01 =
                Notification.Positive(15, TempTranslationsProvider.Get("InGameNotification_Fantastic01"));

            fantastic02 =
                Notification.Positive(16, TempTranslationsProvider.Get("InGameNotification_Fantastic02"));

            fantastic03 =
                Notification.Positive(17, TempTranslationsProvider.Get("InGameNotification_Fantastic03"));

            fantastic04 =
                Notification.Positive(25, TempTranslationsProvider.Get("InGameNotification_Fantastic04"));

            fantastic05 =
                Notification.Positive(29, TempTranslationsProvider.Get("InGameNotification_Fantastic05"));

            fantastic06 =
                Notification.Positive(44, TempTranslationsProvider.Get("InGameNotification_Fantastic06"));

            fantastic07 =
                Notification.Positive(61, TempTranslationsProvider.Get("InGameNotification_Fantastic07"));

            good01 =
                Notification.Positive(5, TempTranslationsProvider.Get("InGameNotification_Good01"));

            good02 =
                Notification.Positive(7, TempTranslationsProvider.Get("InGameNotification_Good02"));

            good03 =
                Notification.Positive(9, TempTranslationsProvider.Get("InGameNotification_Good03"));

            good04 =
                Notification.Positive(11, TempTranslationsProvider.Get("InGameNotification_Good04"));

            good05 =
                DynamicNotification.Positive(12, TempTranslationsProvider.Get("InGameNotification_Good05"),
                    () => Settings.Profile.Name);

            good06 =
                Notification.Positive(14, TempTranslationsProvider.Get("InGameNotification_Good06"));

            good07 =
                Notification.Positive(26, TempTranslationsProvider.Get("InGameNotification_Good07"));

            good08 =
                Notification.Positive(33, TempTranslationsProvider.Get("InGameNotification_Good08"));

            good09 =
                Notification.Positive(34, TempTranslationsProvider.Get("InGameNotification_Good09"));

            good10 =
                Notification.Positive(36, TempTranslationsProvider.Get("InGameNotification_Good10"));

            good11 =
                Notification.Positive(41, TempTranslationsProvider.Get("InGameNotification_Good11"));

            good12 =
                Notification.Positive(49, TempTranslationsProvider.Get("InGameNotification_Good12"));

            good13 =
                Notification.Positive(50, TempTranslationsProvider.Get("InGameNotification_Good13"));

            good14 =
                Notification.Positive(51, TempTranslationsProvider.Get("InGameNotification_Good14"));

            great01 =
                Notification.Positive(0, TempTranslationsProvider.Get("InGameNotification_Great01"));

            great02 =
                Notification.Positive(32, TempTranslationsProvider.Get("InGameNotification_Great02"));

            great03 =
                Notification.Positive(1, TempTranslationsProvider.Get("InGameNotification_Great03"));

            long01 =
                Notification.Positive(28, TempTranslationsProvider.Get("InGameNotification_Long01"));

            lostLongRally01 =
                Notification.Negative(4, TempTranslationsProvider.Get("InGameNotification_LostLongRally01"), 60);

            lostLongRally02 =
                Notification.Negative(21, TempTranslationsProvider.Get("InGameNotification_LostLongRally02"), 60);

            lostLongRally03 =
                Notification.Negative(54, TempTranslationsProvider.Get("InGameNotification_LostLongRally03"), 60);

            lostLongRally04 =
                Notification.Negative(56, TempTranslationsProvider.Get("InGameNotification_LostLongRally04"), 60);

            lostLongRally05 =
                Notification.Negative(57, TempTranslationsProvider.Get("InGameNotification_LostLongRally05"), 60);

            // A cooldown of zero makes CanBeDisplayed true at all times, so these messages may
            // repeat on consecutive points.
            lostOnEdge01 =
                Notification.Negative(2, TempTranslationsProvider.Get("InGameNotification_LostOnEdge01"), 0);

            lostOnEdge02 =
                Notification.Negative(30, TempTranslationsProvider.Get("InGameNotification_LostOnEdge02"), 0);

            lostOnEdge03 =
                Notification.Negative(47, TempTranslationsProvider.Get("InGameNotification_LostOnEdge03"), 0);

            lostOnNet01 =
                Notification.Negative(37, TempTranslationsProvider.Get("InGameNotification_LostOnNet01"), 60);

            lostOnNet02 =
                Notification.Negative(39, TempTranslationsProvider.Get("InGameNotification_LostOnNet02"), 60);

            lostOnNet03 =
                Notification.Negative(38, TempTranslationsProvider.Get("InGameNotification_LostOnNet03"), 60);

            lostPoint01 =
                Notification.Negative(23, TempTranslationsProvider.Get("InGameNotification_LostPoint01"), 60);

            missedServe01 =
                Notification.Negative(24, TempTranslationsProvider.Get("InGameNotification_MissedServe01"), 60);

            missedServe02 =
                Notification.Negative(43, TempTranslationsProvider.Get("InGameNotification_MissedServe02"), 60);

            placement01 =
                Notification.Positive(22, TempTranslationsProvider.Get("InGameNotification_Placement01"));

            sideSpin01 =
                Notification.Positive(40, TempTranslationsProvider.Get("InGameNotification_SideSpin01"));

            sideSpin02 =
                Notification.Positive(42, TempTranslationsProvider.Get("InGameNotification_SideSpin02"));

            smashGood01 =
                Notification.Positive(6, TempTranslationsProvider.Get("InGameNotification_SmashGood01"));

            smashGood02 =
                Notification.Positive(48, TempTranslationsProvider.Get("InGameNotification_SmashGood02"));

            smashGreat01 =
                Notification.Positive(8, TempTranslationsProvider.Get("InGameNotification_SmashGreat01"));

            smashGreat02 =
                Notification.Positive(46, TempTranslationsProvider.Get("InGameNotification_SmashGreat02"));

            smashGreat03 =
                Notification.Positive(55, TempTranslationsProvider.Get("InGameNotification_SmashGreat03"), 300);

            stamina01 =
                Notification.Positive(10, TempTranslationsProvider.Get("InGameNotification_Stamina01"));

            stamina02 =
                Notification.Positive(27, TempTranslationsProvider.Get("InGameNotification_Stamina02"));

            stamina03 =
                Notification.Positive(35, TempTranslationsProvider.Get("InGameNotification_Stamina03"));

            volley01 =
                Notification.Negative(31, TempTranslationsProvider.Get("InGameNotification_Volley01"), 0);

            volley02 =
                Notification.Negative(53, TempTranslationsProvider.Get("InGameNotification_Volley02"), 0);

            Unused01 =
                Notification.Negative(19, TempTranslationsProvider.Get("InGameNotification_Good01"), 60);

            Unused02 =
                Notification.Negative(45, TempTranslationsProvider.Get("InGameNotification_Good01"), 60);

            Unused03 =
                Notification.Negative(59, TempTranslationsProvider.Get("InGameNotification_Good01"), 60);

            // The order here must match the ids passed above; inserting or moving an entry without
            // renumbering would make Get(ushort) return the wrong message.
            notifications = new[]
                            {
                                great01, great03, lostOnEdge01, ace01, lostLongRally01, good01, smashGood01, good02,
                                smashGreat01, good03, stamina01, good04, good05, badServe03, good06, fantastic01,
                                fantastic02, fantastic03, badServe01, Unused01, cpuAttackedBasicServe01, lostLongRally02,
                                placement01, lostPoint01, missedServe01, fantastic04, good07, stamina02, long01,
                                fantastic05, lostOnEdge02, volley01, great02, good08, good09, stamina03, good10,
                                lostOnNet01, lostOnNet03, lostOnNet02, sideSpin01, good11, sideSpin02, missedServe02,
                                fantastic06, Unused02, smashGreat02, lostOnEdge03, smashGood02, good12, good13, good14,
                                badServe02, volley02, lostLongRally03, smashGreat03, lostLongRally04, lostLongRally05,
                                cpuAttackedBasicServe02, Unused03, badServe04, fantastic07
                            };


            // The list must exist before RecordType is built, because RecordType keeps the
            // reference and adds to it from PointWon.
            list = new NotificationList();
            Record = new RecordType(list);
        }

        /// <summary>
        /// Callers report rally events through this object; it decides which candidates go into the
        /// shared list.
        /// </summary>
        public RecordType Record { get; private set; }

        /// <summary>
        /// Clearing first discards pending candidates; disposing Record then removes its
        /// CpuHitTheBall subscription.
        /// </summary>
        public void Dispose()
        {
            list.Clear();
            Record.DisposeIfNotNull();
        }

        /// <summary>
        /// Returns null while a score state has suppressed display, or when the list has no
        /// drawable candidate; otherwise returns a weighted random pick. It does not call
        /// RecordUsage, so the caller must do so for the cooldown to start.
        /// </summary>
        public Notification Get()
        {
            if (Record.DontDisplay)
            {
                return null;
            }

            return list.Get();
        }

        /// <summary>
        /// Looks up by catalogue position, which equals the id; any id of 62 or more falls back to
        /// a fixed default.
        /// </summary>
        public Notification Get(ushort id)
        {
            if (id < notifications.Length)
            {
                return notifications[id];
            }

            // use 'good09' as default notification
            return good09;
        }

        /// <summary>
        /// Must run between points; otherwise candidates and flags from the last rally would carry
        /// over, and DontDisplay would stay set.
        /// </summary>
        public void Reset()
        {
            Record.ResetAfterPoint();
        }

        #region private classes

        /// <summary>
        /// A notification whose text is completed at read time from a delegate rather than fixed at
        /// construction.
        /// </summary>
        private class DynamicNotification : Notification
        {
            /// <summary>
            /// Called on every read of Text; it is captured once and never replaced.
            /// </summary>
            private readonly Func<string> dynamicString;

            /// <summary>
            /// Hides the base factories so that dynamic entries can be built with the same
            /// Positive/Negative shape plus a text source; both set the same colour as the base
            /// factories.
            /// </summary>
            public new static Notification Negative(ushort id, string text, Func<string> dynamicString, int timeout = 60)
            {
                return new DynamicNotification(id, text, timeout, dynamicString) { Colour = Colours.NotificationText };
            }

            public new static Notification Positive(ushort id, string text, Func<string> dynamicString, int timeout = 40)
            {
                return new DynamicNotification(id, text, timeout, dynamicString) { Colour = Colours.NotificationText };
            }

            private DynamicNotification(ushort id, string text, int timeout, Func<string> dynamicString)
                : base(id, text, timeout)
            {
                this.dynamicString = dynamicString;
            }

            public override string Text
            {
                get
                {
                    // The delegate result is passed to the Fill extension together with the stored
                    // translated text each time, so the result is never cached.
                    string dynamicText = dynamicString();
                    return base.Text.Fill(dynamicText);
                }
            }
        }

        /// <summary>
        /// A catalogue entry with a fixed id, a translated text and a cooldown measured against the
        /// last time RecordUsage was called.
        /// </summary>
        public class Notification
        {
            private readonly string text;
            /// <summary>
            /// Stored as whole seconds, built from the int passed to the factory.
            /// </summary>
            private readonly TimeSpan timeout;
            /// <summary>
            /// Starts at DateTime.MinValue, so the difference from the current time always exceeds
            /// any cooldown before first use.
            /// </summary>
            private DateTime lastUsed;

            /// <summary>
            /// Negative and Positive differ only in the default cooldown; both set the same colour.
            /// </summary>
            public static Notification Negative(ushort id, string text, int timeout = 60)
            {
                return new Notification(id, text, timeout) { Colour = Colours.NotificationText };
            }

            public static Notification Positive(ushort id, string text, int timeout = 40)
            {
                return new Notification(id, text, timeout) { Colour = Colours.NotificationText };
            }

            protected Notification(ushort id, string text, int timeout)
            {
                Id = id;
                this.text = text;
                // Example: a timeout of 60 becomes a TimeSpan of one minute; minutes and hours are
                // left at zero.
                this.timeout = new TimeSpan(0, 0, timeout);
                lastUsed = DateTime.MinValue;
            }

            /// <summary>
            /// Uses UTC time, so local clock changes such as daylight saving do not shorten or
            /// lengthen the cooldown. Example: timeout 40 and last use 30 s ago gives false, while
            /// 40 s or more gives true.
            /// </summary>
            public bool CanBeDisplayed
            {
                get { return DateTime.UtcNow - lastUsed >= timeout; }
            }

            public Color Colour { get; protected set; }

            public ushort Id { get; private set; }

            public virtual string Text
            {
                get { return text; }
            }

            /// <summary>
            /// The only place lastUsed changes, so a notification is never rate-limited unless a
            /// caller reports that it was shown.
            /// </summary>
            public void RecordUsage()
            {
                lastUsed = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Weighted candidate pool rebuilt each point; the same notification may be added more than
        /// once, which gives it more chances in the final random pick.
        /// </summary>
        public class NotificationList
        {
            private readonly List<Entry> list;

            public NotificationList()
            {
                list = new List<Entry>();
            }

            /// <summary>
            /// Null entries are dropped quietly, so callers may pass any catalogue field without
            /// checking it.
            /// </summary>
            public void Add(float probability, Notification notification)
            {
                if (notification == null)
                {
                    return;
                }

                var entry = new Entry(probability, notification);
                list.Add(entry);
            }

            public void Clear()
            {
                list.Clear();
            }

            /// <summary>
            /// Entries are not removed when drawn, so repeated calls within one point can return
            /// the same notification unless its cooldown has been started.
            /// </summary>
            public Notification Get()
            {
                if (list.Count == 0)
                {
                    return null;
                }

                // get a list of entries that meet the timeout requirement
                List<Entry> availableNotifications = list.Where(e => e.Notification.CanBeDisplayed).ToList();
                
                // Returning here means every candidate is still cooling down.
                if (availableNotifications.Count == 0)
                {
                    return null;
                }

                // One threshold is drawn per call and shared by all entries; an entry with
                // probability 1 passes any draw, while one with .05 passes only about one draw in
                // twenty.
                float rnd = UnityEngine.Random.Range(0f, 1f);

                // Example: candidates good01 (.1), good07 (.5) and ace01 (1) with a draw of 0.4
                // leave good07 and ace01, and one of those two is chosen at random by
                // SelectRandom.
                return availableNotifications
                    .Where(e => e.Probability >= rnd)
                    .Select(e => e.Notification)
                    .ToList()
                    .SelectRandom();
            }

            /// <summary>
            /// Pairs a notification with the threshold it must meet; the probability is compared to
            /// the draw, not normalised across entries.
            /// </summary>
            private struct Entry
            {
                public Entry(float probability, Notification notification)
                    : this()
                {
                    Probability = probability;
                    Notification = notification;
                }

                public Notification Notification { get; private set; }
                public float Probability { get; private set; }
            }
        }

        /// <summary>
        /// Per-rally state machine: hit and bounce callbacks update the flags, and PointWon turns
        /// them into candidates in the shared list.
        /// </summary>
        public class RecordType : IDisposable
        {
            private readonly NotificationList list;
            /// <summary>
            /// Flags for the ball's current flight; BallHitBy clears all except ballHitNearSide,
            /// which instead changes only when the ball bounces on either half.
            /// </summary>
            private bool ballHitEdge;
            private bool ballHitFarSide;
            private bool ballHitNearSide;
            private bool ballHitNet;
            private bool ballHitSide;

            /// <summary>
            /// Set from every CPU hit event, so only the CPU's latest shot type counts when the
            /// point is decided.
            /// </summary>
            private bool cpuAttackedBasicServe;
            private bool lastHitByPlayer1;
            private IPlayer player1;
            private int rallyLength;
            private bool servedByPlayer1;

            /// <summary>
            /// Subscribes on construction, so every RecordType must be disposed, or the event
            /// system keeps a reference to it.
            /// </summary>
            public RecordType(NotificationList list)
            {
                this.list = list;

                Context.Eventing.SubscribeToEvent<CpuHitTheBall>(OnCpuHitTheBall);
            }

            /// <summary>
            /// Set by any of the score-state calls below and cleared only by ResetAfterPoint.
            /// </summary>
            public bool DontDisplay { get; private set; }

            /// <summary>
            /// Must be called once per stroke, in order; rallyLength counts strokes, including the
            /// serve.
            /// </summary>
            public void BallHitBy(IPlayer player)
            {
                // Uses reference comparison with the object given to Player1; until Player1 is
                // called, no hit counts as player1's.
                lastHitByPlayer1 = (player == player1);

                // The first stroke of a rally is the serve, so a player1 hit while the count is
                // still zero marks player1 as server.
                if (lastHitByPlayer1 && rallyLength == 0)
                {
                    servedByPlayer1 = true;
                }

                rallyLength++;

                // A new stroke starts a new flight, so edge, far-side, net and side contacts from
                // the previous flight no longer apply.
                ballHitEdge = false;
                ballHitFarSide = false;
                ballHitNet = false;
                ballHitSide = false;
            }

            public void BallHitFarSideOfTable()
            {
                ballHitFarSide = true;
                ballHitNearSide = false;
            }

            /// <summary>
            /// Records the bounce and, for the opponent's shot only, marks an edge touch when the
            /// contact is the near-side edge collider.
            /// </summary>
            public void BallHitNearSideOfTable(CollidableObjects co)
            {
                ballHitFarSide = false;
                ballHitNearSide = true;

                // Player1's own shot landing on the near side does not set the edge flag.
                if (lastHitByPlayer1)
                {
                    return;
                }

                // Once an edge or side contact is recorded for this flight, later near-side
                // contacts leave it unchanged.
                if (ballHitEdge || ballHitSide)
                {
                    return;
                }

                if (co == CollidableObjects.NearSideEdge)
                {
                    ballHitEdge = true;
                }
            }

            public void BallHitNet()
            {
                ballHitNet = true;
            }

            /// <summary>
            /// Like the other score-state calls, this only blocks Get; candidates are still added
            /// if PointWon is called.
            /// </summary>
            public void ChangeEnds()
            {
                DontDisplay = true;
            }

            /// <summary>
            /// Pairs with the subscription made in the constructor.
            /// </summary>
            public void Dispose()
            {
                Context.Eventing.UnsubscribeFromEvent<CpuHitTheBall>(OnCpuHitTheBall);
            }

            public void GamePoint()
            {
                DontDisplay = true;
            }

            public void MatchPoint()
            {
                DontDisplay = true;
            }

            public void Player1(IPlayer player1)
            {
                this.player1 = player1;
            }

            /// <summary>
            /// Chooses the winning or losing message set by comparing the winner with player1; the
            /// vector arguments are only used for a player1 win.
            /// </summary>
            public void PointWon(IPlayer winner, Vector3 strikePos, Vector3 sideSpin, Vector3? topSpin,
                Vector3 lastBouncePos)
            {
                if (winner == player1)
                {
                    CalculateWinningMessage(strikePos, sideSpin, topSpin, lastBouncePos);
                    return;
                }

                CalculateLosingMessage();
            }

            /// <summary>
            /// Restores every rally flag and the stroke count to their start-of-point values and
            /// empties the candidate list.
            /// </summary>
            public void ResetAfterPoint()
            {
                list.Clear();
                rallyLength = 0;
                ballHitEdge = false;
                ballHitFarSide = false;
                ballHitNearSide = false;
                ballHitNet = false;
                ballHitSide = false;
                cpuAttackedBasicServe = false;
                DontDisplay = false;
                lastHitByPlayer1 = false;
                servedByPlayer1 = false;
            }

            public void SuddenDeath()
            {
                DontDisplay = true;
            }

            public void TieBreak()
            {
                DontDisplay = true;
            }

            /// <summary>
            /// True also before any hit in the rally, because lastHitByPlayer1 starts false.
            /// </summary>
            private bool lastHitByOpponent
            {
                get { return !lastHitByPlayer1; }
            }

            /// <summary>
            /// Checks cases in a fixed order and stops at the first match, so, for example, a
            /// one-stroke rally served by player1 is always treated as a bad serve, never as a
            /// volley or net loss.
            /// </summary>
            private void CalculateLosingMessage()
            {
                // Player1 served and no other stroke followed, so the serve itself lost the point;
                // with no strokes at all it counts as a missed serve.
                bool badServe = servedByPlayer1 && rallyLength == 1;
                bool missedServe = rallyLength == 0;

                // badServe01 is the dynamic entry that includes the profile name, and its higher
                // threshold makes it slightly more likely to pass the draw.
                if (badServe)
                {
                    list.Add(.6f, badServe02);
                    list.Add(.6f, badServe04);
                    list.Add(.6f, badServe03);
                    list.Add(.7f, badServe01);
                    return;
                }

                if (missedServe)
                {
                    list.Add(.6f, missedServe02);
                    list.Add(.7f, missedServe01);
                    list.Add(.6f, badServe03);
                    list.Add(.7f, badServe01);
                    return;
                }

                // Reached only after two or more strokes, when the CPU's latest shot was the
                // basic-serve attack return.
                if (cpuAttackedBasicServe)
                {
                    list.Add(.2f, cpuAttackedBasicServe01);
                    list.Add(.5f, cpuAttackedBasicServe02);
                    return;
                }

                // Player1 lost without the last flight bouncing on the near side, so this case
                // takes precedence over the net and edge checks below.
                if (!ballHitNearSide)
                {
                    list.Add(1f, volley01);
                    list.Add(.7f, volley02);
                    return;
                }

                // Player1 hit last and lost; only a long rally or a net touch without reaching the
                // far side adds candidates, and otherwise the list stays empty.
                if (lastHitByPlayer1)
                {
                    if (rallyLength > 15)
                    {
                        Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.HumanLosesLongRally());
                        list.Add(.7f, lostLongRally01);
                        return;
                    }

                    // Example: player1's return touches the net and never reaches the far half, so
                    // all three net messages and lostPoint01 are candidates.
                    if (ballHitNet && !ballHitFarSide)
                    {
                        list.Add(.6f, lostPoint01);
                        list.Add(1f, lostOnNet01);
                        list.Add(1f, lostOnNet03);
                        list.Add(1f, lostOnNet02);
                    }
                    return;
                }

                // Set only for an opponent shot that touched the near-side edge, so the loss came
                // from an edge ball.
                if (ballHitEdge)
                {
                    list.Add(1f, lostOnEdge01);
                    list.Add(1f, lostOnEdge02);
                    list.Add(1f, lostOnEdge03);
                    return;
                }

                // Example: a rally of 16 strokes lost on the opponent's shot broadcasts the
                // long-rally event and adds six candidates; 15 strokes or fewer adds nothing.
                if (rallyLength > 15)
                {
                    Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.HumanLosesLongRally());
                    list.Add(.7f, lostLongRally01);
                    list.Add(.7f, lostLongRally02);
                    list.Add(.7f, lostPoint01);
                    list.Add(.1f, lostLongRally03);
                    list.Add(.6f, lostLongRally04);
                    list.Add(.5f, lostLongRally05);
                }
            }

            /// <summary>
            /// Like the losing path, cases are checked in order, but after the long-rally check the
            /// placement, side-spin and smash checks can all add candidates before the general
            /// praise entries.
            /// </summary>
            private void CalculateWinningMessage(Vector3 strikePos, Vector3 sideSpin, Vector3? topSpin,
                Vector3 lastBouncePos)
            {
                // Player1 served and the opponent never returned it, so the serve alone won the
                // point.
                bool isAce = servedByPlayer1 && rallyLength == 1;

                if (isAce)
                {
                    Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.HumanHitsAce());
                    list.Add(1, ace01);
                    list.Add(.6f, fantastic01);
                    list.Add(.6f, fantastic02);
                    list.Add(.6f, fantastic03);
                    list.Add(.6f, fantastic04);
                    list.Add(.6f, fantastic05);
                    list.Add(.6f, fantastic06);
                    list.Add(.6f, fantastic07);
                    return;
                }

                // Player1 won on the opponent's stroke; only a last bounce beyond the z threshold
                // adds a message, and otherwise nothing is queued.
                if (lastHitByOpponent)
                {
                    if (lastBouncePos.z < -4.496f)
                    {
                        list.Add(1, long01);
                    }
                    return;
                }
                // More than 15 strokes adds all three stamina messages; more than 25 also adds the
                // great messages, for example 30 strokes gives six candidates.
                if (rallyLength > 15)
                {
                    Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.HumanWinsLongRally());
                    list.Add(1, stamina01);
                    list.Add(1, stamina02);
                    list.Add(1, stamina03);

                    if (rallyLength > 25)
                    {
                        list.Add(.8f, great01);
                        list.Add(.4f, great03);
                        list.Add(.5f, great02);
                    }
                    return;
                }


                // Holds at most one broadcast; each later assignment replaces the earlier one, so
                // a smash event overrides the end-of-table event.
                Action extraEvent = null;

                #region end of table

                // Compares the last bounce's z with a fixed table threshold to decide that the
                // winner landed near the far end.
                if (lastBouncePos.z > 4.1959996f)
                {
                    extraEvent = () => Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.HumanWinsWithEndOfTableHit());
                    list.Add(.7f, placement01);
                }

                #endregion

                #region sidespin

                // The zero check skips the length calculation entirely when no side spin was
                // applied.
                if (sideSpin != Vector3.zero)
                {
                    // SetY(0) drops the vertical part, so only horizontal spin is measured against
                    // the limit of 6.
                    var kmh = sideSpin.SetY(0).magnitude;
                    if (kmh > 6)
                    {
                        list.Add(.7f, sideSpin01);
                        list.Add(.3f, sideSpin02);
                    }
                }

                #endregion

                #region smash

                // A null top spin skips both smash cases.
                if (topSpin != null)
                {
                    float kmh = topSpin.Value.SetY(0).magnitude;

                    // The first test wins: a shot over 15 struck above 3.5 in height is a good
                    // smash even when over 30, so the great smash case needs a strike at or below
                    // 3.5, for example 35 at height 2.
                    if (kmh > 15 && strikePos.y > 3.5f)
                    {
                        list.Add(1, smashGood01);
                        list.Add(1, smashGood02);

                        extraEvent = () => Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.HumanWinsWithSmash());
                    }
                    else if (kmh > 30)
                    {
                        list.Add(.7f, smashGreat02);
                        list.Add(.2f, smashGreat01);
                        list.Add(.05f, smashGreat03);

                        extraEvent = () => Context.Eventing.BroadcastEvent(new MatchBroadcastEvents.HumanWinsWithFastSmash());
                    }
                }

                #endregion

                // Runs after all checks so that only the last chosen broadcast fires, and none
                // fires when none was chosen.
                extraEvent.InvokeIfNotNull();

                // These general entries are added on every win that reaches this point, so even a
                // plain winner has candidates; their low thresholds make specific messages added
                // above more likely to survive the draw.
                list.Add(.1f, good01);
                list.Add(.05f, good02);
                list.Add(.05f, good03);
                list.Add(.1f, good04);
                list.Add(.3f, good05);
                list.Add(.05f, good06);
                list.Add(.5f, fantastic01);
                list.Add(.5f, fantastic03);
                list.Add(.5f, good07);
                list.Add(.05f, great02);
                list.Add(.5f, good08);
                list.Add(.1f, good09);
                list.Add(.5f, good10);
                list.Add(.6f, good11);
                list.Add(.6f, fantastic06);
                list.Add(.2f, good12);
                list.Add(.6f, good13);
                list.Add(.6f, good14);
            }

            /// <summary>
            /// Overwrites the flag on each CPU hit, so a later CPU shot of another type clears it
            /// before the point is decided.
            /// </summary>
            private void OnCpuHitTheBall(CpuHitTheBall e)
            {
                cpuAttackedBasicServe = (e.ShotType == typeof(BasicServeAttackReturn));
            }
        }

        #endregion
    }
}
