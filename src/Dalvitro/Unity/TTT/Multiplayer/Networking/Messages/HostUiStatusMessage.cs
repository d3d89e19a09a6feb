/*
 * Sends the host's event-select screen state to the guest. The payload is the screen data's code
 * followed by that screen data's own serialised bytes.
 */
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Ui;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Messages {
    public class HostUiStatusMessage : Message {
        public HostUiStatusMessage(IEventSelectGuestScreenData screenData) {
            ScreenData = screenData;
        }

        public HostUiStatusMessage(byte[] bytes) {
            var d = new Deserialiser(bytes);

            // The first byte picks the screen type. A value of 1 has no further data, while 2 and
            // 3 read the rest through their own constructors. Any other value leaves ScreenData
            // null.
            switch (d.GetByte()) {
                case 1:
                    ScreenData = new EventTypeScreenData();
                    break;
                case 2:
                    ScreenData = new MiniGameSelectScreenData(d);
                    break;
                case 3:
                    ScreenData = new VersusConfigScreenData(d);
                    break;
            }
        }

        public IEventSelectGuestScreenData ScreenData { get; private set; }

        public const byte IntroducingCode = Codes.HostUiStatusMessage;
        public override byte Code {
            get { return Codes.HostUiStatusMessage; }
        }

        protected override byte[] OnSerialise() {
            // Writing ScreenData.Code first is what lets the reading switch build the matching
            // type.
            return Serialiser.Add(ScreenData.Code).Add(ScreenData);
        }
    }
}
