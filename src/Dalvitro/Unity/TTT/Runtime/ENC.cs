/*
 * Relays bat hit and scoring notifications to subscribers through nine GID events. The first
 * constructor call creates one static no-op handler per event, and every instance starts each
 * backing delegate at that shared handler. The fields therefore stay non-null and can be invoked
 * directly. The event accessors add and remove subscribers on top of the no-op, and OnBatHit and
 * RaisePongHitSpin raise events by calling the fields.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ENC : XDC
    {
        #region ---------- FIELDS ----------
        #region EventHandler

        #region PrivateSetter

        /// <summary>
        /// These are the backing delegates for the public events. Each holds the shared no-op
        /// first, then any subscribers in the order they were added, which is also the order they
        /// run in when raised.
        /// </summary>
        private GID pingHit;

        private GID pongHit;

        private GID score;

        private GID startPlay;

        private GID animatePaddle;

        private GID pingHitSpin;

        private GID pongHitSpin;

        private GID pongHitSpyBat;

        private GID pingHitSpyBat;
        #endregion

        #region PrivateStatic

        /// <summary>
        /// Shared by all instances and filled lazily by the constructor. Once set they are reused,
        /// so every instance points at the same no-op delegate objects.
        /// </summary>
        private static GID defaultPingHit;

        private static GID defaultPongHit;

        private static GID defaultScore;

        private static GID defaultStartPlay;

        private static GID defaultAnimatePaddle;

        private static GID defaultPingHitSpin;

        private static GID defaultPongHitSpin;

        private static GID defaultPongHitSpyBat;

        private static GID defaultPingHitSpyBat;
        #endregion
        #endregion
        #endregion

        #region ---------- CONSTRUCTORS ----------

        public ENC()
        {
            //---------- PingHit ----------

            if (defaultPingHit == null)
            {
                // Built only on the first construction; later instances skip this and reuse the
                // stored delegate. The same pattern repeats for each of the nine events below.
                defaultPingHit = new GID(IgnorePingHit);
            }

            // Starting from the no-op rather than null lets OnBatHit and RaisePongHitSpin invoke
            // the field without a null check, even when nobody has subscribed.
            pingHit = defaultPingHit;

            //---------- PongHit ----------

            if (defaultPongHit == null)
            {
                defaultPongHit = new GID(IgnorePongHit);
            }

            pongHit = defaultPongHit;

            //---------- Score ----------

            if (defaultScore == null)
            {
                defaultScore = new GID(IgnoreScore);
            }

            score = defaultScore;

            //---------- StartPlay ----------

            if (defaultStartPlay == null)
            {
                defaultStartPlay = new GID(IgnoreStartPlay);
            }

            startPlay = defaultStartPlay;

            //---------- AnimatePaddle ----------

            if (defaultAnimatePaddle == null)
            {
                defaultAnimatePaddle = new GID(IgnoreAnimatePaddle);
            }

            animatePaddle = defaultAnimatePaddle;

            //---------- PingHitSpin ----------

            if (defaultPingHitSpin == null)
            {
                defaultPingHitSpin = new GID(IgnorePingHitSpin);
            }

            pingHitSpin = defaultPingHitSpin;

            //---------- PongHitSpin ----------

            if (defaultPongHitSpin == null)
            {
                defaultPongHitSpin = new GID(IgnorePongHitSpin);
            }

            pongHitSpin = defaultPongHitSpin;

            //---------- PongHitSpyBat ----------

            if (defaultPongHitSpyBat == null)
            {
                defaultPongHitSpyBat = new GID(IgnorePongHitSpyBat);
            }

            pongHitSpyBat = defaultPongHitSpyBat;

            //---------- PingHitSpyBat ----------

            if (defaultPingHitSpyBat == null)
            {
                defaultPingHitSpyBat = new GID(IgnorePingHitSpyBat);
            }

            pingHitSpyBat = defaultPingHitSpyBat;
        }
        #endregion

        #region ---------- EVENTS ----------

        public event GID PingHit
        {
            // Delegate combination yields a new delegate, so only this instance's field is
            // replaced and the static default stays as it is for other instances. Removing a
            // subscriber leaves the no-op in place.
            add { pingHit += value; }
            remove { pingHit -= value; }
        }

        public event GID PongHit
        {
            add { pongHit += value; }
            remove { pongHit -= value; }
        }

        public event GID Score
        {
            add { score += value; }
            remove { score -= value; }
        }

        public event GID StartPlay
        {
            add { startPlay += value; }
            remove { startPlay -= value; }
        }

        public event GID AnimatePaddle
        {
            add { animatePaddle += value; }
            remove { animatePaddle -= value; }
        }

        public event GID PingHitSpin
        {
            add { pingHitSpin += value; }
            remove { pingHitSpin -= value; }
        }

        public event GID PongHitSpin
        {
            add { pongHitSpin += value; }
            remove { pongHitSpin -= value; }
        }

        public event GID PongHitSpyBat
        {
            add { pongHitSpyBat += value; }
            remove { pongHitSpyBat -= value; }
        }

        public event GID PingHitSpyBat
        {
            add { pingHitSpyBat += value; }
            remove { pingHitSpyBat -= value; }
        }
        #endregion

        #region ---------- METHODS ----------
        #region Public

        /// <summary>
        /// Raises only the pong spin event, unlike OnBatHit, which also raises the ping spin event
        /// for the same kind of bat.
        /// </summary>
        public void RaisePongHitSpin()
        {
            pongHitSpin.Invoke();
        }

        /// <summary>
        /// Picks events by the runtime type of the bat. An SID raises pong spin and then ping spin,
        /// a YYC raises score, and any other type, or null, raises nothing. The SID check comes
        /// first, so it wins for a bat that matches both.
        /// </summary>
        public void OnBatHit(GYB gaBat)
        {
            // is a pong bat?
            if (gaBat is SID)
            {
                pongHitSpin.Invoke();

                pingHitSpin.Invoke();
            }
            else if (gaBat is YYC) // ping
            {
                score.Invoke();
            }
        }
        #endregion

        #region Private

        /// <summary>
        /// Empty targets for the default delegates. Because they are static, one delegate per event
        /// serves every instance.
        /// </summary>
        private static void IgnorePingHit()
        {
        }

        private static void IgnorePongHit()
        {
        }

        private static void IgnoreScore()
        {
        }

        private static void IgnoreStartPlay()
        {
        }

        private static void IgnoreAnimatePaddle()
        {
        }

        private static void IgnorePingHitSpin()
        {
        }

        private static void IgnorePongHitSpin()
        {
        }

        private static void IgnorePongHitSpyBat()
        {
        }

        private static void IgnorePingHitSpyBat()
        {
        }
        #endregion
        #endregion
    }
}
