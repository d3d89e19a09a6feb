/*
 * Reads values one after another from a byte array, each getter taking its bytes at the current
 * index and moving past them, so fields must be read in the exact order and types they were
 * written in. Numbers go through BitConverter and so use the platform's byte order, strings carry
 * a two-byte length prefix, and booleans are packed as bits of one byte.
 */
using System;
using System.Text;
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
  public class Deserialiser
  {
    private readonly byte[] bytes;
    private BitField bitField;
    private int index;

    public Deserialiser(byte[] bytes, int index = 0)
    {
      this.bytes = bytes;
      this.index = index;
    }

    public bool GetBool()
    {
      // The first GetBool consumes one byte at the current position; every later GetBool reads the
      // next bit of that same byte, since bitField is never replaced.
      if (bitField == null)
        bitField = GetByteBitField();

      return bitField.Get();
    }

    public byte GetByte()
    {
      var a = bytes[index];
      index++;
      return a;
    }

    public BitField GetByteBitField()
    {
      var bf = new BitField(bytes[index]);
      index++;
      return bf;
    }

    public Point GetPoint()
    {
      var v = new Vector3(BitConverter.ToSingle(bytes, index), BitConverter.ToSingle(bytes, index + 4));
      index += 8;
      return v;
    }

    public float GetSingle()
    {
      var f = BitConverter.ToSingle(bytes, index);
      index += 4;
      return f;
    }

    public ushort GetUInt16()
    {
      var us = BitConverter.ToUInt16(bytes, index);
      index += 2;
      return us;
    }

    public short GetInt16()
    {
      var s = BitConverter.ToInt16(bytes, index);
      index += 2;
      return s;
    }

    public long GetInt64()
    {
      var l = BitConverter.ToInt64(bytes, index);
      index += 8;
      return l;
    }

    public string GetString()
    {
      // The prefix counts bytes of UTF-8, not characters.
      var count = GetUInt16();
      var s = Encoding.UTF8.GetString(bytes, index, count);
      index += count;
      return s;
    }

    public uint GetUInt32()
    {
      var ui = BitConverter.ToUInt32(bytes, index);
      index += 4;
      return ui;
    }

    public Vector3 GetVector3()
    {
      var v = new Vector3(
        BitConverter.ToSingle(bytes, index),
        BitConverter.ToSingle(bytes, index + 4),
        BitConverter.ToSingle(bytes, index + 8));
      index += 12;
      return v;
    }

    public Vector3 GetVector3(byte scale)
    {
      // Components are stored as 16-bit integers scaled by a power of ten, six bytes instead of
      // twelve; scale 2 divides each by 100.
      var s = 10.Pow(scale);
      var v = new Vector3(
        BitConverter.ToInt16(bytes, index) / s,
        BitConverter.ToInt16(bytes, index + 2) / s,
        BitConverter.ToInt16(bytes, index + 4) / s);
      index += 6;
      return v;
    }

    /// <summary>
    /// nullValue is an in-band marker: reading it yields null, so that value cannot also be carried
    /// as a real number.
    /// </summary>
    public ushort? GetNullableUInt16(ushort nullValue)
    {
      var value = GetUInt16();
      if (value == nullValue)
        return null;
      return value;
    }

    public uint? GetNullableUInt32(uint nullValue)
    {
      var value = GetUInt32();
      if (value == nullValue)
        return null;
      return value;
    }

    public class BitField
    {
      private readonly byte bf;
      private int index;

      public BitField(byte bf)
      {
        this.bf = bf;
      }

      public bool Get()
      {
        // Bits come out least significant first: for byte 5 successive calls return true, false,
        // true, then false.
        var mask = 1 << index;
        index++;
        return (bf & mask) == mask;
      }
    }
  }
}
