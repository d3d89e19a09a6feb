/*
 * Implements the CT key-value store in memory with one dictionary of boxed values, so nothing
 * outlives the instance. Setters box the value under its key and overwrite whatever was there, of
 * any type. Getters return the given default when the key is missing. Integer lists are kept as
 * "|"-joined text and parsed back by XB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.TDP;

namespace Dalvitro.Unity.TTT.Runtime {
  public sealed class XNB : WNB, CT {
    private readonly Dictionary<string, object> values = new Dictionary<string, object>();

    public void RB(string a) {
      values.Remove(a);
    }

    public string SB(string a) {
      return a;
    }

    public bool TB(string a) {
      return values.ContainsKey(a);
    }

    public bool UB(string a, bool b) {
      if (values.ContainsKey(a)) {
        // The cast unboxes, so reading a key written with a different type, such as a float from
        // AC, throws InvalidCastException.
        return (bool) values[a];
      }

      return b;
    }

    public float VB(string a, float b) {
      if (values.ContainsKey(a)) {
        return (float) values[a];
      }

      return b;
    }

    public int WB(string a, int b) {
      if (values.ContainsKey(a)) {
        return (int) values[a];
      }

      return b;
    }

    public IEnumerable<int> XB(string name) {
      if (!values.ContainsKey(name)) {
        return new int[0];
      }

      try {
        var v = values[name].ToString();
        // For example, "3|14|7" yields 3, 14 and 7. If any part is not an integer, the exception
        // goes to LHB.CB and an empty sequence is returned.
        var parts = v.Split('|');

        // Parsing is done here, so bad numbers throw inside this catch.
        return parts.Select(int.Parse).ToArray();
      }
      catch (Exception e) {
        LHB.CB(e);

        return new int[0];
      }
    }

    public string YB(string a, string b) {
      if (values.ContainsKey(a)) {
        return (string) values[a];
      }

      return b;
    }

    public void ZB(string a, bool b) {
      values[a] = b;
    }

    public void AC(string a, float b) {
      values[a] = b;
    }

    public void BC(string a, int b) {
      values[a] = b;
    }

    /// <summary>
    /// Stores the numbers as "|" text, as XB reads them.
    /// </summary>
    public void CC(string a, IEnumerable<int> b) {
      values[a] = string.Join("|", b);
    }

    public void DC(string a, string b) {
      values[a] = b;
    }
  }
}
