/*
 * Wraps a decoded JSON object as a dictionary and reads typed values from it by key. Each value
 * type has three getters: a test that the key exists with the expected runtime type, a raw getter
 * that casts without checking, and a getter that returns a default when the test fails. Nested
 * objects are wrapped in new BOB instances and passed to a THB target's AD, so the target reads
 * its own fields with these same getters.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TDP;

namespace Dalvitro.Unity.TTT.Runtime {
  public sealed class BOB : AOB {
    private readonly Dictionary<string, object> values;

    public BOB(string json) {
      values = (Dictionary<string, object>) Prime31.Json.decode(json);
      if (values == null || values.Count == 0) {
        throw new InvalidOperationException("The JSON contained no values.");
      }
    }

    private BOB(Dictionary<string, object> json) {
      values = json;
    }

    public bool BB(string name) {
      return values.ContainsKey(name);
    }

    public bool CB(string name) {
      object v;
      if (!values.TryGetValue(name, out v)) {
        return false;
      }

      return v is bool;
    }

    /// <summary>
    /// Integers are tested as long, matching the cast in HB, so any other type, such as a string
    /// holding digits, counts as absent.
    /// </summary>
    public bool DB(string name) {
      object v;
      if (!values.TryGetValue(name, out v)) {
        return false;
      }

      return v is long;
    }

    public bool EB(string name) {
      object v;
      if (!values.TryGetValue(name, out v)) {
        return false;
      }

      return v is string;
    }

    public bool FB(string n) {
      return (bool) values[n];
    }

    public bool GB(string name, bool? d = null) {
      // Returns d, or false when d is null, whenever the key is missing or holds a non-bool such
      // as "yes" or 1.
      return !CB(name) ? d ?? false : FB(name);
    }

    public int HB(string n) {
      // Unboxes to long first, because casting a boxed long straight to int would throw
      // InvalidCastException.
      return (int) ((long) values[n]);
    }

    public int IB(string name, int? d = null) {
      return !DB(name) ? d ?? 0 : HB(name);
    }

    public string JB(string n) {
      return values[n].ToString();
    }

    public string KB(string name, string d = null) {
      // JB turns any value into text with ToString, but this getter returns d unless the stored
      // value really is a string.
      return !EB(name) ? d : JB(name);
    }

    public void LB(string name, IList<THB> v) {
      if (v == null) {
        return;
      }

      if (!values.ContainsKey(name)) {
        return;
      }

      var value = values[name];
      var list = value as List<object>;

      if (v.Count != list.Count) {
        TL.JB("Deserialising array [{0}]. Array and json lengths don't match: {1} vs {2} ", name, v.Count, list.Count);
      }

      // Only the first min(JSON items, targets) items are filled. With 3 targets and 5 JSON items,
      // targets 0 to 2 are filled and the rest of the JSON is ignored. An item that is not an
      // object leaves its target unchanged.
      var len = Math.Min(list.Count, v.Count);
      for (var i = 0; i < len; i++) {
        var itemData = list[i] as Dictionary<string, object>;
        if (itemData != null) {
          var json = new BOB(itemData);
          v[i].AD(json);
        }
      }
    }

    public void MB(string name, THB v) {
      if (v == null) {
        return;
      }

      if (!values.ContainsKey(name)) {
        return;
      }

      var value = values[name];
      var data = value as Dictionary<string, object>;
      if (data == null) {
        return;
      }

      var json = new BOB(data);
      v.AD(json);
    }
  }
}
