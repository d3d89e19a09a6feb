/*
 * Declares a service that extends ICloudSaveStore with parameterless notification events, BE
 * carrying a string and DataReceived carrying bytes, plus Disconnect, Send and further query and
 * command members.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using A;
    using System;

    public interface IPlayGamesService : ICloudSaveStore
    {
        event Action TD;

        event Action UD;

        event Action Disconnected;

        event Action WD;

        event Action XD;

        event Action YD;

        event Action ZD;

        event Action AE;

        event Action<string> BE;

        event Action<byte[]> DataReceived;

        event Action DE;

        event Action EE;

        event Action FE;

        void Disconnect();

        string HE();

        void IE();
        bool JE();
        bool KE();

        void ND();
        void OD();
        void LE();
        void ME();
        void OE();
        void PE();
        /// <summary>
        /// Send takes a raw byte array, the same form in which DataReceived delivers incoming data.
        /// </summary>
        void Send(byte[] data);
        void RE();
        void TE();

        void QD(string value);
        void RD(string[] names);
        void SD(string value, int count);
    }
}
