/*
 * Gives subclasses nine protected delegate slots, each exposed through a public event whose add
 * and remove edit that slot. It also holds fifteen named YDC markers and three public delegate
 * fields. Every delegate starts as an empty anonymous method, so raising one with no subscribers
 * does nothing instead of failing. PE hands a story straight to RE.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity;
    using Lanrimex.Core;
    using Lanrimex.Unity.Core;

    public abstract class ZDC : WDC, XDC
    {
        /// <summary>
        /// These are the fields that get raised. Their letters do not line up with the event names:
        /// for example, KD edits GB and RD edits IB.
        /// </summary>
        protected GID EB = delegate { };
        protected GID FB = delegate { };
        protected GID GB = delegate { };
        protected GID HB = delegate { };
        protected GID IB = delegate { };
        protected GID JB = delegate { };
        protected GID KB = delegate { };
        protected GID LB = delegate { };
        protected GID MB = delegate { };

        /// <summary>
        /// One marker per named behaviour state, each YDC carrying the name given here.
        /// </summary>
        protected readonly ML NB = new YDC("ItsALetService");
        protected readonly ML OB = new YDC("ItsTheOpponentsTurnToServe");
        protected readonly ML PB = new YDC("ItsYourOpponentsTurnToHitTheBall");
        protected readonly ML QB = new YDC("ItsYourTurnToServe");
        protected readonly ML RB = new YDC("TheBallIsHit");
        protected readonly ML SB = new YDC("TheBallIsTossed");
        protected readonly ML TB = new YDC("ThePointIsOver");
        protected readonly ML UB = new YDC("YouAreWaitingForTheMatchToStart");
        protected readonly ML VB = new YDC("YouAreWaitingToHitTheBall");
        protected readonly ML WB = new YDC("YouAreWaitingForTheUmpiresVerdict");
        protected readonly ML XB = new YDC("YouAreWaitingForYourOpponentToReturnTheBall");
        protected readonly ML YB = new YDC("YouHaveBeenToldToServe");
        protected readonly ML ZB = new YDC("switchToRallyingBehaviour");
        protected readonly ML AC = new YDC("YouShouldBeHittingTheBall");
        protected readonly ML BC = new YDC("YourTurnServingIsOver");

        /// <summary>
        /// These are public and assignable, so any caller can replace them outright rather than
        /// only add handlers.
        /// </summary>
        public GID CC = delegate { };
        public GID DC = delegate { };
        public GID EC = delegate { };

        /// <summary>
        /// Each accessor pair below only combines or removes the handler on its backing field.
        /// </summary>
        public event GID HE
        {
            add
            {
                EB += value;
            }
            remove
            {
                EB -= value;
            }
        }

        public event GID IE
        {
            add
            {
                FB += value;
            }
            remove
            {
                FB -= value;
            }
        }

        public event GID KD
        {
            add
            {
                GB += value;
            }
            remove
            {
                GB -= value;
            }
        }

        public event GID JE
        {
            add
            {
                HB += value;
            }
            remove
            {
                HB -= value;
            }
        }

        public event GID RD
        {
            add
            {
                IB += value;
            }
            remove
            {
                IB -= value;
            }
        }

        public event GID KE
        {
            add
            {
                JB += value;
            }
            remove
            {
                JB -= value;
            }
        }

        public event GID LE
        {
            add
            {
                KB += value;
            }
            remove
            {
                KB -= value;
            }
        }

        public event GID ME
        {
            add
            {
                LB += value;
            }
            remove
            {
                LB -= value;
            }
        }

        public event GID OE
        {
            add
            {
                MB += value;
            }
            remove
            {
                MB -= value;
            }
        }

        /// <summary>
        /// Adds no checks of its own and passes the story to RE unchanged.
        /// </summary>
        public void PE(GYB aStory)
        {
            RE(aStory);
        }

        /// <summary>
        /// The attribute covers every marker above, since all of them are YDC instances.
        /// </summary>
        [NJF(OJF.AB, "/logs/humanBehaviourStates.log", false, "")]
        public sealed class YDC : ML
        {
            public YDC (string aName) : base(aName) {}
        }
    }

    /// <summary>
    /// Declares no members beyond an empty public constructor.
    /// </summary>
    public sealed class BEC : GYB, JL
    {
        public BEC()
        {
        }
    }
}
