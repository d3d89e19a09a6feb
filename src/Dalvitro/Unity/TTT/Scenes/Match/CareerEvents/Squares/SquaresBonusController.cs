using System;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
    /// <summary>
    /// Manages the time bonuses for returns, faults and winners.
    /// </summary>
    public class SquaresBonusController : ISquaresBonusController
    {
        #region ISquaresBonusController members

        /// <summary>
        /// The total time added through bonuses.
        /// </summary>
        public int BonusTotal { get; private set; }

        #endregion

        #region fields

        Action<int> addTime;

        int bonus;

        Action<int> writeBonus;

        Action<int> writeWinner;

        #endregion

        /// <summary>
        /// Enables behaviours to increment or decrement the time.
        /// </summary>
        /// <param name="addTime">t = time to add; use negative values to decrement the time.</param>
        /// <param name="writeBonus">t = bonus</param>
        /// <param name="writeWinner">t = total</param>
        /// <returns>Access to the callbacks by wiring-up this fluent method instance.</returns>
        public ISquaresBonusController Configure(Action<int> addTime, Action<int> writeBonus, Action<int> writeWinner)
        {
            this.writeBonus = writeBonus;
            this.writeWinner = writeWinner;

            // The callback is wrapped so that every change of time, positive or negative, is also
            // added to BonusTotal.
            this.addTime = t =>
            {
                BonusTotal += t;
                addTime(t);
            };

            return this;
        }

        /// <summary>
        /// Record a fault, resetting the bonus.
        /// </summary>
        public void RecordFault()
        {
            // A fault restarts the sequence, so the next return adds -1 again.
            bonus = 0;
        }
        
        /// <summary>
        /// Record a return.
        /// </summary>
        public void RecordReturn()
        {
            // The bonus grows more negative with each consecutive return. Three returns add -1, -2
            // and -3, which is 6 in all and makes BonusTotal -6.
            bonus--;

            // Configure must be called before any return or winner is recorded; otherwise addTime
            // is null.
            addTime(bonus);
            
            // The display shows the size of the change as a positive number.
            writeBonus(bonus.Abs());
        }

        /// <summary>
        /// Record a winner, taking 40 seconds off the time.
        /// </summary>
        public void RecordWinner()
        {
            // Winners always count -40 towards BonusTotal.
            addTime(-40);
            
            writeWinner(40);
        }
    }

    /// <summary>
    /// No-op for when bonus points don't apply.
    /// </summary>
    public class NullSquaresBonusController : ISquaresBonusController
    {
        #region ISquaresBonusController Members

        public int BonusTotal { get; private set; }

        /// <summary>
        /// Callbacks are discarded, so BonusTotal stays 0.
        /// </summary>
        public ISquaresBonusController Configure(Action<int> addTime, Action<int> writeBonus, Action<int> writeWinner) => this;

        public void RecordFault()
        {
        }

        public void RecordReturn()
        {
        }

        public void RecordWinner()
        {
        }

        #endregion
    }
}
