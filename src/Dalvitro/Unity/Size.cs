/*
 * A mutable width-and-height value with component-wise addition and subtraction, scaling by a
 * float, and implicit conversions to and from a Unity Rect. Converting to a Rect places it at the
 * origin. Converting from a Rect keeps only its width and height, so position is lost.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity
{
    public struct Size : IEquatable<Size>
    {
        public Size(float width, float height)
            : this()
        {
            Height = height;
            Width = width;
        }

        public float Height { get; set; }

        public float Width { get; set; }

        public static implicit operator Rect(Size size)
        {
            return new Rect(0, 0, size.Width, size.Height);
        }

        public static implicit operator Size(Rect rect)
        {
            return new Size(rect.width, rect.height);
        }

        public static Size operator +(Size a, Size b)
        {
            return new Size(a.Width + b.Width, a.Height + b.Height);
        }

        public static Size operator -(Size a, Size b)
        {
            return new Size(a.Width - b.Width, a.Height - b.Height);
        }

        public static Size operator *(Size a, float f)
        {
            return new Size(a.Width * f, a.Height * f);
        }

        public static Size operator /(Size a, float f)
        {
            // Dividing by 0 follows float rules and gives infinity or NaN rather than throwing.
            return new Size(a.Width / f, a.Height / f);
        }

        public bool Equals(Size other)
        {
            return other.Height.Equals(Height) && other.Width.Equals(Width);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (obj.GetType() != typeof(Size)) return false;
            return Equals((Size)obj);
        }

        public override string ToString()
        {
            return string.Format("Size: {0}x{1}", Width, Height);
        }

        public override int GetHashCode()
        {
            // Multiplying Height by 397 before the XOR makes swapped width and height usually hash
            // differently.
            return (Height.GetHashCode() * 397) ^ Width.GetHashCode();
        }
    }
}
