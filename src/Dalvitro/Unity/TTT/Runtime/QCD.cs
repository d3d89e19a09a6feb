/*
 * QCD, a BKC built with a grid width, moves itself in TC to a depth and lift derived from the
 * FJD's position and extent. In UC it returns to its home position and calls GD when length is
 * below numGridPiecesExpected.
 */
using Lanrimex.Core;
using Lanrimex.Unity.Core;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
  public sealed class QCD : BKC 
  {
    readonly int expectedPieces;
    readonly Vector3 home;
    public QCD(float gridWidth, int numGridPiecesExpected, Vector3 position)
      : base(gridWidth) {
      expectedPieces = numGridPiecesExpected;
      home = position;
    }
  
    protected override void TC(FJD obj) {
      base.TC(obj);
	    var position = obj.KP;
      var extent = obj.WL.BB;
      var depth = GK.WB(GK.AB(position.z) / 2.5f, 0f, -extent.z);
      var lift = GK.AB(depth) / 8f;
			this.BD(0f, lift, depth);
			RC();
    }
  
    protected override void UC(int length, Vector3 position) {
      this.BD(home);
      if (length < expectedPieces) GD();
    }
  }
}
