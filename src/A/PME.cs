/*
 * Serialises values into byte arrays. PME converts a Vector3 to and from 12 bytes of floats.
 * NME.MME is a chained writer that appends each value to a MemoryStream and collects bool flags
 * into one extra byte. NME.AB helpers start a new writer with one value, more CB calls append
 * further values, and DB or EB returns the bytes.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using System.IO;
using UnityEngine;

namespace A {
    public static class PME {
        /// <summary>
        /// Reads three consecutive 4-byte floats, x, y and z, starting at offset. The array
        /// therefore needs at least offset + 12 bytes.
        /// </summary>
        public static Vector3 AB(this byte[] bytes, int offset = 0) {
            return new Vector3(BitConverter.ToSingle(bytes, offset), BitConverter.ToSingle(bytes, offset + 4), BitConverter.ToSingle(bytes, offset + 8));
        }
        public static byte[] BB(this Vector3 vector) {
            byte[][] parts = new byte[3][];
            parts[0] = JJF.GB(vector.x);
            parts[1] = JJF.GB(vector.y);
            parts[2] = JJF.GB(vector.z);
            return TIF.BB<byte>(parts);
        }
    }
    public sealed class NME {
        /// <summary>
        /// Flags are not written where they are added. They are packed into one byte that DB
        /// appends after everything else, so CB(true).CB((byte)7) yields [7, 1].
        /// </summary>
        public sealed class MME: KME {
            private readonly MemoryStream stream;
            private BitField bits;
            public MME() {
                stream = new MemoryStream();
            }
            [global::System.Runtime.CompilerServices.SpecialName]
            public static byte[] EB(MME writer) {
                return writer.DB();
            }
            public MME CB(bool flag) {
                if (bits == null) {
                    bits = new BitField();
                }
                bits.Add(flag);
                return this;
            }
            public MME CB(byte value) {
                stream.WriteByte(value);
                return this;
            }
            public MME CB(byte[] value) {
                stream.Write(value, 0, value.Length);
                return this;
            }
            public MME CB(TY value) {
                byte[] bytes = value.TB();
                stream.Write(bytes, 0, bytes.Length);
                return this;
            }
            public MME CB(uint value) {
                byte[] bytes = JJF.GB(value);
                stream.Write(bytes, 0, bytes.Length);
                return this;
            }
            public MME CB(float value) {
                stream.Write(JJF.GB(value), 0, 4);
                return this;
            }
            public MME CB(long value) {
                stream.Write(BitConverter.GetBytes(value), 0, 8);
                return this;
            }
            public MME CB(QG value) {
                stream.Write(JJF.GB(value.BB), 0, 4);
                stream.Write(JJF.GB(value.CB), 0, 4);
                return this;
            }
            public MME CB(short value) {
                stream.Write(JJF.GB(value), 0, 2);
                return this;
            }
            /// <summary>
            /// The prefix counts encoded bytes from LJF.FB, not characters. Strings longer than
            /// 65535 bytes throw before anything is written.
            /// </summary>
            public MME CB(string value) {
                byte[] bytes = LJF.FB(value);
                int length = bytes.Length;
                ushort shortLength = (ushort)length;
                if (length > 65535) {
                    string format = "You can't serialise a string greater than {0} bytes long.";
                    object[] args = new object[1];
                    args[0] = (ushort)65535;
                    throw new InvalidDataException(LJF.CB(format, args));
                }
                stream.Write(JJF.GB(shortLength), 0, 2);
                stream.Write(bytes, 0, length);
                return this;
            }
            public MME CB(ushort value) {
                byte[] bytes = JJF.GB(value);
                stream.Write(bytes, 0, bytes.Length);
                return this;
            }
            /// <summary>
            /// Writes fallback when value is null, so the reader cannot tell a null from a value
            /// equal to fallback.
            /// </summary>
            public MME CB(ushort? value, ushort fallback) {
                ushort? current = value;
                byte[] bytes = JJF.GB(current.HasValue ? current.GetValueOrDefault() : fallback);
                stream.Write(bytes, 0, bytes.Length);
                return this;
            }
            public MME CB(Vector3 value) {
                stream.Write(JJF.GB(value.x), 0, 4);
                stream.Write(JJF.GB(value.y), 0, 4);
                stream.Write(JJF.GB(value.z), 0, 4);
                return this;
            }
            /// <summary>
            /// Each component is multiplied by JJF.IB(10, decimals) and truncated to a 2-byte
            /// short, which gives 6 bytes instead of the 12 written by the plain overload.
            /// </summary>
            public MME CB(Vector3 value, byte decimals) {
                double scale = JJF.IB(10, (double)decimals);
                stream.Write(JJF.GB((short)((double)value.x * scale)), 0, 2);
                stream.Write(JJF.GB((short)((double)value.y * scale)), 0, 2);
                stream.Write(JJF.GB((short)((double)value.z * scale)), 0, 2);
                return this;
            }
            /// <summary>
            /// Flushes the pending flag byte and resets bits. A later call returns the same bytes
            /// plus anything written since, and flags added afterwards start a new flag byte.
            /// </summary>
            public byte[] DB() {
                FlushBits();
                return stream.ToArray();
            }
            private void FlushBits() {
                if (bits == null) {
                    return;
                }
                byte value = bits.GetValue();
                bits = null;
                stream.WriteByte(value);
            }
            private sealed class BitField {
                private byte value;
                private int count;
                public BitField() {
                }
                public byte GetValue() {
                    return value;
                }
                /// <summary>
                /// The n-th flag added sets bit n, so true, false, true gives 1 | 4 = 5. A ninth
                /// flag throws before changing anything.
                /// </summary>
                public void Add(bool flag) {
                    if (count == 8) {
                        throw new InvalidOperationException("BitField serialisation currently only supports one byte of data.");
                    }
                    if (flag) {
                        if (count == 0) {
                            value = 1;
                        }
                        else {
                            value |= (byte)(1 << count);
                        }
                    }
                    count++;
                }
            }
        }
        public static MME AB(bool value) {
            return new MME().CB(value);
        }
        public static MME AB(byte value) {
            return new MME().CB(value);
        }
        public static MME AB(byte[] value) {
            return new MME().CB(value);
        }
        public static MME AB(long value) {
            return new MME().CB(value);
        }
        public static MME AB(TY value) {
            return new MME().CB(value);
        }
        public static MME AB(QG value) {
            return new MME().CB(value);
        }
        public static MME AB(uint value) {
            return new MME().CB(value);
        }
        public static MME AB(short value) {
            return new MME().CB(value);
        }
        public static MME AB(string value) {
            return new MME().CB(value);
        }
        public static MME AB(ushort value) {
            return new MME().CB(value);
        }
        public static MME AB(Vector3 value) {
            return new MME().CB(value);
        }
        public static MME AB(Vector3 value, byte decimals) {
            return new MME().CB(value, decimals);
        }
    }
}
