namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using System.Text;
    using UnityEngine;

    /// <summary>
    /// Sequential reader over a payload. Each read advances the position by the size it consumed,
    /// and nothing checks bounds, so reading past the end throws. Multi-byte values use
    /// BitConverter and therefore the machine's byte order.
    /// </summary>
    public sealed class DME
    {
        private readonly byte[] _buffer;

        private CME _flags;

        private int _position;


        public DME( byte[] buffer, int offset = 0)
        {
            _buffer = buffer;
            _position = offset;
        }



        /// <summary>
        /// The first call reads one flag byte at the current position, and later calls take the
        /// following bits of that same byte. Flags must therefore come after every other field.
        /// Only eight flags fit; from the ninth call on, the mask no longer fits in a byte and the
        /// result is always false.
        /// </summary>
        public bool DB()
        {
            return ( _flags ?? ( _flags = FB())).CB();
        }

        public byte EB()
        {
            var value = _buffer[_position];
            _position += 1;

            return value;
        }

        /// <summary>
        ///     Reads a bitfield-encoded byte from the underlying bincode stream and
        ///     returns a new <see cref="CME" />
        ///     instance as a wrapper for that byte.
        /// </summary>
        public CME FB()
        {
            var value = new CME( _buffer[_position]);
            _position++;

            return value;
        }

        public short GB()
        {
            var value = BitConverter.ToInt16( _buffer, _position);
            _position += 2;

            return value;
        }

        public long HB()
        {
            var value = BitConverter.ToInt64( _buffer, _position);
            _position += 8;

            return value;
        }

        /// <summary>
        ///     Reads a small <see cref="Vector3" />
        ///     from its X and Y coordinates.
        /// </summary>
        public IG IB()
        {
            // Consumes 8 bytes for X and Y only; Z is left at zero.
            var value = new Vector3( BitConverter.ToSingle( _buffer, _position), BitConverter.ToSingle( _buffer, _position + 4));
            _position += 8;

            return IG.LB( value);
        }

        public float JB()
        {
            var value = BitConverter.ToSingle( _buffer, _position);
            _position += 4;

            return value;
        }

        public ushort KB()
        {
            var value = BitConverter.ToUInt16( _buffer, _position);
            _position += 2;

            return value;
        }

        /// <summary>
        ///     Our bincode representation for strings includes the length of the string as
        ///     a <see cref="UInt16" /> first and
        ///     then the string bytes following.
        /// </summary>
        public string LB()
        {
            // The length counts UTF-8 bytes, not characters, and a ushort prefix caps a string at
            // 65535 bytes.
            var len    = KB();
            var result = Encoding.UTF8.GetString( _buffer, _position, len);
            _position += len;

            return result;
        }

        public uint MB()
        {
            var value = BitConverter.ToUInt32( _buffer, _position);
            _position += 4;

            return value;
        }

        /// <summary>
        ///     Reads a full <see cref="Vector3" />
        ///     value from the underlying bincode stream
        /// </summary>
        public Vector3 NB()
        {
            var value = new Vector3( BitConverter.ToSingle( _buffer, _position), BitConverter.ToSingle( _buffer, _position + 4), BitConverter.ToSingle( _buffer, _position + 8));
            _position += 12;

            return value;
        }

        /// <summary>
        ///     Reads a tiny <see cref="Vector3" />
        ///     value from the underlying bincode stream. To reconstruct, this value, the accuracy must be used when sending.
        /// </summary>
        public Vector3 NB( byte accuracy)
        {
            // Each component is a 2-byte short divided by a factor derived from accuracy, 6 bytes
            // in all. The accuracy must be the same value the sender used, or the result is scaled
            // wrongly.
            var convFactor = UJ.KB( 10, accuracy);
            var value = new Vector3( BitConverter.ToInt16( _buffer, _position) / convFactor, BitConverter.ToInt16( _buffer, _position + 2) / convFactor, BitConverter.ToInt16( _buffer, _position + 4) / convFactor);
            _position += 6;

            return value;
        }


        /// <summary>
        ///     Attempts to read an unsigned short value from the underlying bincode stream.
        ///     If the value equals <paramref name="defaultValue" />, null is returned.
        /// </summary>
        /// <returns>The value read, or null.</returns>
        /// <param name="defaultValue">Default value, used to determine the return as <see cref="Nullable{T}" />.</param>
        public ushort? OB( ushort defaultValue)
        {
            // A value equal to the sentinel reads as null, so that value can never be sent as real
            // data.
            var value = KB();
            if( value == defaultValue) return null;

            return value;
        }

        /// <summary>
        ///     Attempts to read an unsigned integer value from the underlying bincode
        ///     stream. If the value equals <paramref name="defaultValue" />, null is returned.
        /// </summary>
        /// <returns>The value read, or null.</returns>
        /// <param name="defaultValue">Default value, used to determine the return as <see cref="Nullable{T}" />.</param>
        public uint? PB( uint defaultValue)
        {
            var value = MB();
            if( value == defaultValue) return null;

            return value;
        }


        /// <summary>
        ///     Used during the reading of a message when the type is known beforehand. Handles
        ///     the reading of a single bit from the
        ///     byte stream as a boolean. These bits are called 'flags'.
        /// </summary>
        public sealed class CME
        {
            private readonly byte _flagByte;

            /// <summary>
            ///     Keeps track of where we are currently in the flag byte
            /// </summary>
            private int _bitIndex;


            public CME( byte flagByte)
            {
                _flagByte = flagByte;
            }


            /// <summary>
            ///     Returns the next flag.
            /// </summary>
            public bool CB()
            {
                // Bits are taken from least to most significant, one per call.
                var bitMask = 1 << _bitIndex;
                _bitIndex++;

                return ( _flagByte & bitMask) == bitMask;
            }
        }
    }
}
