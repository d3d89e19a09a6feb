/*
 * Builds a JSON object as text in a StringBuilder. The constructor writes the opening brace, each
 * write method adds one "name":value pair, and ToString appends the closing brace and caches the
 * text. Nested objects and array items are written by child instances that share the same builder,
 * so their output lands inline at the current position. A child must be completed before the
 * parent writes again. Once an instance is completed, any further write on it throws.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dalvitro.Unity.TDP;

namespace Dalvitro.Unity.TTT.Runtime {
  public sealed class EOB : DOB {
    private readonly StringBuilder builder;
    private bool completed;
    private string result;
    /// <summary>
    /// Set after the first pair so that every later pair gets a leading comma. Each child instance
    /// keeps its own flag, so a nested object starts without a comma.
    /// </summary>
    private bool hasValues;

    public EOB()
        : this(new StringBuilder()) {
    }

    private EOB(StringBuilder stringBuilder) {
      builder = stringBuilder;

      stringBuilder.Append("{");
    }

    public override string ToString() {
      // Completion happens only once, so repeated calls return the same cached text.
      if (!completed) {
        Complete();
      }

      return result;
    }

    public void EB(string a, IEnumerable<THB> b) {
      EnsureNotCompleted();

      builder.AppendFormat("{0}\"{1}\":[", hasValues ? "," : "", a);

      var wroteItem = false;
      foreach (var serialisable in b) {
        var arrayItem = new EOB(builder);
        serialisable.BD(arrayItem);
        arrayItem.Complete();
        builder.Append(",");
        wroteItem = true;
      }

      if (wroteItem) {
        // Drops the comma written after the last item, so two items give [{…},{…}] and no items
        // give [].
        builder.Length -= 1;
      }

      builder.Append("]");

      hasValues = true;
    }

    public void FB(string name, bool value) {
      EnsureNotCompleted();
      AppendValue(name, value ? "true" : "false");
    }

    public void GB(string name, THB serialisable) {
      EnsureNotCompleted();

      if (hasValues) {
        builder.Append(",");
      }

      builder.AppendFormat("\"{0}\":", name);
      // The child writes "{" right after the key, the target's BD fills it in, and Complete closes
      // it before the parent continues.
      var arrayItem = new EOB(builder);

      serialisable.BD(arrayItem);

      arrayItem.Complete();

      hasValues = true;
    }

    public void HB(string a, int b) {
      EnsureNotCompleted();
      AppendValue(a, b.ToString());
    }

    public void IB(string a, string b) {
      EnsureNotCompleted();
      // The string is escaped and wrapped in quotes.
      AppendValue(a, JK.BB("\"{0}\"", EscapeString(b)));
    }

    private void Complete() {
      EnsureNotCompleted();

      completed = true;
      builder.Append("}");
      result = builder.ToString();
    }

    private void EnsureNotCompleted() {
      if (completed) {
        throw new InvalidOperationException("Serialiser has been completed.");
      }
    }

    private void AppendValue(string name, string data) {
      builder.AppendFormat("{0}\"{1}\":{2}", hasValues ? "," : "", name, data);
      hasValues = true;
    }

    private static string EscapeString(string value) {
      if (value == null) {
        return null;
      }

      var escaped = new StringBuilder(value.Length);
      foreach (var c in value) {
        switch (c) {
          case '"': escaped.Append("\\\""); break;
          case '\\': escaped.Append("\\\\"); break;
          case '\n': escaped.Append("\\n"); break;
          case '\r': escaped.Append("\\r"); break;
          case '\t': escaped.Append("\\t"); break;
          default:
            if (c < ' ') {
              escaped.AppendFormat("\\u{0:x4}", (int)c);
            } else {
              escaped.Append(c);
            }
            break;
        }
      }

      return escaped.ToString();
    }
  }
}
