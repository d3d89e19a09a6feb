/*
 * Base for commands that carry a uint id. The id is written first on the wire, ahead of any
 * subclass payload, and is read back first when the command is rebuilt from bytes. SetId assigns
 * the id at most once and ignores later calls. An unset id reads as 0.
 */
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    public abstract class AcknowledgableCommand : Command, INeedAcknowledging
    {
        #region private vars

        private uint? id;

        #endregion

        public uint Id
        {
            get { return id ?? 0; }
        }

        public void SetId(uint id)
        {
            if (this.id != null)
            {
                return;
            }

            this.id = id;
        }

        #region construction

        protected AcknowledgableCommand()
        {
        }

        protected AcknowledgableCommand(byte[] bytes)
        {
            var d = new Deserialiser(bytes);
            id = d.GetUInt32();

            OnDeserialise(d);
        }

        #endregion

        #region helper methods

        protected virtual void OnDeserialise(Deserialiser d)
        {
        }

        protected virtual void OnDoSerialise(ISerialiser serialiser)
        {
        }

        #endregion 

        #region Overrides of Command

        protected override byte[] OnSerialise()
        {
            // The id goes first so the byte constructor reads it before calling OnDeserialise.
            // Subclasses must read their fields in the same order that OnDoSerialise writes them.
            var serialised = Serialiser.Add(Id);
            OnDoSerialise(serialised);
            return serialised;                    
        }

        #endregion
    }
}
