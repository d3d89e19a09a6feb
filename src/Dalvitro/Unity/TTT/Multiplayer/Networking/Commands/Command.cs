/*
 * Base for the networking commands. It adds to Message the outcomes a sender can subscribe to
 * (acked, nacked, timed out and cancelled), along with Retries and Ttl settings that subclasses
 * override and that default to null. Ack, Nack, TimeOut, IsCancelled, Retries and Ttl are
 * implemented explicitly, so they are reachable only through ICommand. Cancel is the public way to
 * raise an outcome.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    public abstract class Command : Message, ICommand
    {
        #region vars

        /// <summary>
        /// Each handler field starts as an empty lambda, so every event can be raised without a
        /// null check even when nothing has subscribed.
        /// </summary>
        private Action<ICommand> acked = (a) => { };
        
        public event Action<ICommand> Acked
        {
            add { acked += value; }
            remove { acked -= value; }
        }

        private Action<ICommand> cancelled = (a) => { };

        public event Action<ICommand> Cancelled
        {
            add { cancelled += value; }
            remove { cancelled -= value; }
        }

        private Action<ICommand> nacked = (a) => { };

        public event Action<ICommand> Nacked
        {
            add { nacked += value; }
            remove { nacked -= value; }
        }

        private Action<ICommand> timedOut = (a) => { };

        public event Action<ICommand> TimedOut
        {
            add { timedOut += value; }
            remove { timedOut -= value; }
        }

        private bool isCancelled;

        #endregion

        #region public methods

        public void Cancel()
        {
            // The flag is set before Cancelled is raised, so handlers already see IsCancelled as
            // true.
            isCancelled = true;
            cancelled(this);
        }

        #endregion

        #region Implementation of ICommand

        bool ICommand.IsCancelled
        {
            get { return isCancelled; }
        }

        void ICommand.Ack()
        {
            acked(this);
        }

        void ICommand.Nack()
        {
            nacked(this);
        }

        void ICommand.TimeOut()
        {
            timedOut(this);
        }

        protected virtual int? Retries
        {
            get { return null; }
        }

        protected virtual int? Ttl
        {
            get { return null; }
        }

        int? ICommand.Retries
        {
            get { return Retries; }
        }

        int? ICommand.Ttl
        {
            get { return Ttl; }
        }

        #endregion
    }
}
