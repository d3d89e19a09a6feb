/*
 * Builds a JSON object as text in a StringBuilder that nested serialisers share. The constructor
 * opens the brace, and each Write call appends one member, with needsComma putting a comma before
 * every member but the first. WriteClass and WriteArray create child serialisers on the same
 * builder, let the ISerialisable write into them and close them with Complete. ToString completes
 * the object once and caches the text; any write after that throws.
 */
using Dalvitro.Unity.Extensions;
using System;
using System.Collections.Generic;
using System.Text;

namespace Dalvitro.Unity.TTT.Data
{
    public class Serialiser : ISerialiser
    {
        private readonly StringBuilder builder;

        private bool completed;
        private string json;
        private bool needsComma;

        public Serialiser() : this(new StringBuilder()) { }

        private Serialiser(StringBuilder builder)
        {
            this.builder = builder;

            builder.Append("{");
        }

        public override string ToString()
        {
            // Calling ToString again returns the cached text instead of closing the object twice.
            if (!completed) Complete();
            return json;
        }

        public void WriteArray(string name, System.Collections.Generic.IEnumerable<ISerialisable> array)
        {
            GuardAgainstCompletion();
            builder.AppendFormat("{0}\"{1}\":[", needsComma ? "," : "", name);
            foreach (var next in array)
            {
                var serialiser = new Serialiser(builder);
                next.Serialise(serialiser);
                serialiser.Complete();
                // A comma follows every element, and the last one is trimmed below.
                builder.Append(",");
            }
            // For an empty sequence the last character is '[', so nothing is trimmed and the
            // result is "name":[].
            if (builder[builder.Length - 1] == ',') builder.Length--;
            builder.Append("]");
            needsComma = true;
        }

        public void WriteBool(string name, bool value)
        {
            GuardAgainstCompletion();
            WriteField(name, value ? "true" : "false");
        }

        public void WriteClass(string name, ISerialisable klass)
        {
            GuardAgainstCompletion();
            if (needsComma) builder.Append(",");
            builder.AppendFormat("\"{0}\":", name);
            var serialiser = new Serialiser(builder);
            klass.Serialise(serialiser);
            serialiser.Complete();
            needsComma = true;
        }

        public void WriteInt(string name, int value)
        {
            GuardAgainstCompletion();
            WriteField(name, value.ToString());
        }

        public void WriteString(string name, string value)
        {
            GuardAgainstCompletion();
            // Quotes, backslashes and control characters in the value are escaped.
            WriteField(name, "\"{0}\"".Fill(Escape(value)));
        }

        private void Complete()
        {
            GuardAgainstCompletion();
            completed = true;
            // A child appends its closing brace to the parent's shared builder; the parent does
            // not use the child's json snapshot.
            builder.Append("}");
            json = builder.ToString();
        }

        private void GuardAgainstCompletion()
        {
            if (completed)
            {
                throw new InvalidOperationException("Serialiser has been completed.");
            }
        }

        private void WriteField(string name, string value)
        {
            builder.AppendFormat("{0}\"{1}\":{2}", needsComma ? "," : "", name, value);
            needsComma = true;
        }

        private static string Escape(string value)
        {
            if (value == null) return value;
            var escaped = new StringBuilder(value.Length);
            foreach (var c in value)
            {
                if (c == '"') escaped.Append("\\\"");
                else if (c == '\\') escaped.Append("\\\\");
                else if (c < ' ') escaped.AppendFormat("\\u{0:x4}", (int)c);
                else escaped.Append(c);
            }
            return escaped.ToString();
        }
    }
}
