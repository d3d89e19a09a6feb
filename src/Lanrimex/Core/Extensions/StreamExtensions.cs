using System;
using System.IO;
using System.Net.Sockets;

namespace Lanrimex.Core.Extensions
{
    public static class StreamExtensions
    {
        /// <summary>
        /// Reads an unsigned short from a byte array contained by the stream, also moving the stream index forward past the read short.
        /// </summary>
        /// <param name="stream">Stream containing a byte array to read a short from.</param>
        /// <returns>Unsigned short read from the provided stream.</returns>
        public static uint ReadUInt16(this Stream stream)
        {
            // Length and Position need a seekable stream. The check throws before reading, so the
            // position is unchanged when fewer than 2 bytes remain.
            if (stream.Length - stream.Position < sizeof(ushort))
            {
                throw new InvalidDataException("There is not enough data to read a short from the stream.");
            }

            var shortBytes = new byte[sizeof(ushort)];
            stream.Read(shortBytes, 0, sizeof(ushort));
            // Byte order follows the machine's BitConverter.IsLittleEndian: on little-endian
            // hardware, bytes 01 02 give 0x0201, i.e. 513. The result is widened to uint.
            return BitConverter.ToUInt16(shortBytes, 0);
        }

        /// <summary>
        /// Reads an unsigned int from a byte array contained by the stream, also moving the stream index forward past the read int.
        /// </summary>
        /// <param name="stream">Stream containing a byte array to read an int from.</param>
        /// <returns>Unsigned int read from the provided stream.</returns>
        public static uint ReadUInt32(this Stream stream)
        {
            // At least 4 bytes must remain, otherwise this throws and nothing is consumed.
            if (stream.Length - stream.Position < sizeof(uint))
            {
                throw new InvalidDataException("There is not enough data to read a uint from the stream.");
            }

            var buffer = new byte[sizeof(uint)];
            stream.Read(buffer, 0, sizeof(uint));
            // Uses machine byte order, as in ReadUInt16: bytes 01 00 00 00 give 1 on little-endian
            // hardware.
            return BitConverter.ToUInt32(buffer, 0);
        }

        /// <summary>
        /// Reads a fixed number of bytes from a byte array contained by the stream.
        /// </summary>
        /// <param name="stream">Stream containing a byte array to read data from.</param>
        /// <param name="length">The number of bytes to be read.</param>
        /// <returns>Bytes read from stream.</returns>
        public static byte[] ReadBytes(this Stream stream, int length)
        {
            // A length of zero passes the check and returns an empty array.
            if (stream.Length - stream.Position < length)
            {
                throw new InvalidDataException("There is not enough data to read {0} bytes from the stream.".Fill(length));
            }

            var buffer = new byte[length];
            stream.Read(buffer, 0, length);
            return buffer;
        }
    }
}
