/*
 * Stores two optional integers per id through CT, under keys from QGB.GGB.EGB.DGB, and merges them
 * with JSON. When merging, "pba" keeps the larger value and "pbd" the smaller.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
  public sealed class PNB : THB {
    private readonly CT store;
    private readonly int id;

    public PNB(CT store, int id) {
      this.store = store;
      this.id = id;
    }

    public void AD(AOB d) {
      if (d.DB("pba")) {
        // value in json
        var newVisit = d.HB("pba");
        // value in ram
        var previousVisit = this.HE();
        // result
        var newFirstVisit = Math.Max(previousVisit ?? 0, newVisit);

        // A missing local value counts as 0, so no local value and JSON 5 stores 5, while a local
        // 9 keeps 9.
        this.JE(newFirstVisit);
      }

      // A missing local value counts as int.MaxValue, so the JSON value wins unless a smaller one
      // is already stored.
      if (d.DB("pbd")) {
        // value in json
        var newVisit = d.HB("pbd");
        // value in ram
        var previousVisit = this.IE();
        // result
        var newFirstVisit = Math.Min(previousVisit ?? int.MaxValue, newVisit);

        this.KE(newFirstVisit);
      }
    }

    public int? HE() {
      var key = QGB.GGB.EGB.DGB.AB(id);
      var result = this.ReadOptional(key);
      return result;
    }

    public int? IE() {
      var key = QGB.GGB.EGB.DGB.BB(id);
      var result = this.ReadOptional(key);
      return result;
    }

    public void JE(int a) {
      var key = QGB.GGB.EGB.DGB.AB(id);
      store.BC(key, a);
    }

    public void KE(int a) {
      var key = QGB.GGB.EGB.DGB.BB(id);
      store.BC(key, a);
    }

    public void BD(DOB s) {
      var r = this.HE();
      var b = this.IE();

      // Absent values are not written, so they stay absent after a round trip through AD.
      if (r.HasValue) {
        s.HB("pba", r.Value);
      }

      if (b.HasValue) {
        s.HB("pbd", b.Value);
      }
    }

    private int? ReadOptional(string key) {
      // int.MaxValue doubles as the absent marker, so storing exactly that value reads back as
      // null.
      var result = store.WB(key, int.MaxValue);
      if (result == int.MaxValue) {
        return null;
      }
      return result;
    }
  }
}
