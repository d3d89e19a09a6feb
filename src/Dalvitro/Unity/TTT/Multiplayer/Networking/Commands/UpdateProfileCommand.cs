/*
 * Sends a skin id as a ushort, with code 41 and Ttl 500.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    public class UpdateProfileCommand : Command
    {
        #region vars

        public ushort SkinId { get; private set; }

        #endregion

        #region construction

        public UpdateProfileCommand(ushort skinId)
        {
            SkinId = skinId;
        }

        public UpdateProfileCommand(byte[] bytes)
        {
            var d = new Deserialiser(bytes);
            SkinId = d.GetUInt16();
            // Ids are passed through LimitSkinId when received and again in OnSerialise when sent.
            // A locally built command keeps its unfiltered SkinId until it is serialised.
            SkinId = Multiplayer.Domain.Capabilities.LimitSkinId(SkinId);
        }

        #endregion

        #region Overrides of Command

        public const byte IntroducingCode = Codes.UpdateProfileCommand;
        public override byte Code
        {
            get { return 41; }
        }

        protected override byte[] OnSerialise()
        {
            return Serialiser.Add(Multiplayer.Domain.Capabilities.LimitSkinId(SkinId));
        }

        protected override int? Ttl
        {
            get { return 500; }
        }

        #endregion
    }
}
