/*
 * UME frames messages for the network as one type byte, a two-byte size, then the payload. AB
 * walks a received buffer frame by frame and hands each type and body to CB, whose switch builds
 * the matching message class. BB produces one frame from a message's RD and OE. Each case value in
 * CB has to equal the RD of the class it builds. VME.AB keeps a parallel switch for dispatch, so a
 * new message type needs entries in both.
 */
using System;
using System.Collections.Generic;


using CLog = Lanrimex.Core.FL;
using BW = System.BitConverter;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Serialiser for serialising and deserialising network messages.
    /// </summary>
    [XWF(YWF.None, "/logs/messageSerialiser.log")]
    public sealed class UME : IXF
    {
        public UME ()
        {
        }

        /// <summary>
        /// Loads the messages from the received data.
        /// </summary>
        public GXF[] AB(byte[] data)
        {
            var reader = 0;
            var messages = new List<GXF> ();
            // Three bytes is the smallest frame: a header with an empty body. One or two leftover
            // bytes at the end are dropped without a log entry.
            while (data.Length - reader >= 3) {
                var type = data [reader];
                reader += sizeof(byte);

                // BitConverter uses the machine's byte order. On a little-endian machine, the
                // buffer 28, 1, 0, 1 gives type 28, size 1 and a one-byte body, which CB turns
                // into a KME with RG true.
                var messageSize = BW.ToInt16 (data, reader);
                reader += sizeof(ushort);

                // A negative size, or one longer than what remains, stops parsing. The problem is
                // logged, the messages decoded so far are returned, and any frames after it are
                // not read.
                if (messageSize < 0 || data.Length - reader - messageSize < 0) {
                    CLog.JB ("Could not read {0} bytes from payload.", messageSize);
                    return messages.ToArray ();
                }

                var messageBytes = DWF.EB (data, reader, messageSize);
                // The cursor moves past the body before CB runs, so the next loop starts at the
                // following header.
                reader += messageSize;

                var message = CB (type, messageBytes);
                messages.Add (message);
            }

            return messages.ToArray ();
        }
    
        /// <summary>
        /// Serialise the specified message into a byte array.
        /// </summary>
        public byte[] BB (GXF message)
        {
            var type = message.RD; //Type of the sent message is written into the FIRST byte

            var data = message.OE ();
            // A null payload is replaced by one zero-filled two-byte array in the size position,
            // which AB reads back as a size of 0 with no body.
            if (data == null) {
                return DWF.CB (type, new byte[1] [] {
                    new byte[2]
                });
            }

            // The cast keeps only the low 16 bits of the length, so the payload must stay under
            // 65536 bytes for the size to be right.
            var size = (ushort)data.Length;
            return DWF.CB (type, new byte[2] [] {
                TWF.GB (size), //the payload size is written into the SECOND and THIRD bytes as an unsigned short
                data 	   //the actual packet content is written into the FORTH to (4 + length) Byte
            });
        }

        /// <summary>
        /// Converts a single message from bytes
        /// </summary>
        static GXF CB(byte type, byte[] data)
        {
            // Several cases, such as 12, 33 and 2, construct their class without passing data, so
            // any bytes received for those types are discarded.
            switch (type) {
                case 32:
                    return new GLE (data);
                case 5:
                    return new GME (data);
                case 7:
                    return new HME (data);
                case 9:
                    return new IME (data);
                case 6:
                    return new JME (data);
                case 12:
                    return new ILE ();
                case 28:
                    return new KME (data);
                case 55:
                    return new BFE (data);
                case 33:
                    return new FKE ();
                case 18:
                    return new LLE (data);
                case 11:
                    return new MLE ();
                case 44:
                    return new HHE (data);
                case 22:
                    return new NLE ();
                case 20:
                    return new OLE (data);
                case 49:
                    return new CFE (data);
                case 51:
                    return new AHE (data);
                case 47:
                    return new BHE (data);
                case 48:
                    return new CHE (data);
                case 53:
                    return new DHE (data);
                case 52:
                    return new EHE (data);
                case 46:
                    return new NME (data);
                case 30:
                    return new JLE ();
                case 8:
                    return new ENE (data);
                case 16:
                    return new TLE ();
                case 29:
                    return new KLE ();
                case 14:
                    return new WLE ();
                case 1:
                    return new PLE (data);
                case 2:
                    return new OME ();
                case 15:
                    return new ZLE ();
                case 3:
                    return new YNE (data);
                case 4:
                    return new FHE (data);
                case 31:
                    return new TME (data);
                case 39:
                    return new HKE (data);
                case 40:
                    return new EKE (data);
                case 24:
                    return new QLE ();
                case 54:
                    return new IHE (data);
                case 23:
                    return new RLE ();
                case 36:
                    return new IKE (data);
                case 21:
                    return new SLE (data);
                case 34:
                    return new KKE ();
                case 0:
                    return new WME ();
                case 37:
                    return new JKE (data);
                case 19:
                    return new ULE (data);
                case 50:
                    return new JHE (data);
                case 10:
                    return new XLE ();
                case 13:
                    return new XME ();
                case 25:
                    return new VLE ();
                case 56:
                    return new KHE (data);
                case 43:
                    return new LKE ();
                case 45:
                    return new LHE (data);
                case 17:
                    return new YLE ();
                case 26:
                    return new AME ();
                case 42:
                    return new MKE ();
                case 35:
                    return new NKE ();
                case 27:
                    return new BME ();
                case 41:
                    return new YME (data);
            }
            // Any type byte with no case yields an empty WME, the same class as case 0. Unknown
            // types therefore do not throw here; they arrive looking like type 0.
            return new WME ();
        }
    }
}
