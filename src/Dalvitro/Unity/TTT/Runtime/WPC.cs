/*
 * Builds a four-row label and value panel from the YNC passed to the constructor, which is stored
 * and read only when BB runs. BB calls one static helper per row, giving each the same parent and
 * label material plus one string from the details. Each helper creates a label through WL.RQ with
 * its own FR entry, then a left-anchored text value through VD.LR, both under the given parent at
 * depth 3. The helpers share no state with each other or the instance.
 */
using Dalvitro.Unity;

using UnityEngine;

using Lanrimex.Unity;

namespace Dalvitro.Unity.TTT.Runtime {

  /// <summary>
  /// Info block for a challenge: four label and value rows, each label at x 222 with its value
  /// beside it.
  /// </summary>
  public sealed class WPC : GPC {

    /// <summary>
    /// Supplies the four value strings: EB for arena, HB for stake, GB for challenger and FB for
    /// challenge.
    /// </summary>
    readonly YNC details;

    public WPC( YNC details ) {
      this.details = details;
    }

    static void AddArenaRow( QD parent, Material material, string value ) {
      string labelName = "Arena";
      Material labelMaterial = material;
      YH label = FR.AB;
      QG? labelPosition = UG.CB( new UG( 222.0f, 238.0f ) );
      QD labelParent = parent;
      float labelZ = 3.0f;
      WL.RQ( labelMaterial, label, ZL.FB, labelName, labelPosition, null, labelZ, labelParent, 1.0f, 0, 1.0f );
      string valueName = "ArenaValue";
      // The arena value's y is 234, 4 off its label's 238, so the two baselines are not level.
      QG? valuePosition = UG.CB( new UG( 410.0f, 234.0f ) );
      QD valueParent = parent;
      XD valueFont = VQ.YN.MC;
      float valueZ = 3.0f;
      // With MiddleLeft and left alignment, the text starts at x 410 and extends from there as the
      // string gets longer, so a long value does not shift back over its label.
      VD.LR( valueName, value, valueFont, null, valueParent, valuePosition, valueZ, null, TextAnchor.MiddleLeft, TextAlignment.Left, 10.0f, 1.0f, null, 0 );
    }

    static void AddChallengeRow( QD parent, Material material, string value ) {
      string labelName = "Challenge";
      Material labelMaterial = material;
      YH label = FR.CB;
      QG? labelPosition = UG.CB( new UG( 222.0f, 296.0f ) );
      QD labelParent = parent;
      float labelZ = 3.0f;
      WL.RQ( labelMaterial, label, ZL.FB, labelName, labelPosition, null, labelZ, labelParent, 1.0f, 0, 1.0f );
      string valueName = "ChallengeValue";
      // Here the value's y is 298, 2 off the label's 296 and on the other side from the arena
      // row's offset.
      QG? valuePosition = UG.CB( new UG( 410.0f, 298.0f ) );
      QD valueParent = parent;
      XD valueFont = VQ.YN.MC;
      float valueZ = 3.0f;
      VD.LR( valueName, value, valueFont, null, valueParent, valuePosition, valueZ, null, TextAnchor.MiddleLeft, TextAlignment.Left, 10.0f, 1.0f, null, 0 );
    }

    static void AddChallengerRow( QD parent, Material material, string value ) {
      string labelName = "Challenger";
      Material labelMaterial = material;
      YH label = FR.DB;
      QG? labelPosition = UG.CB( new UG( 222.0f, 186.0f ) );
      QD labelParent = parent;
      float labelZ = 3.0f;
      WL.RQ( labelMaterial, label, ZL.FB, labelName, labelPosition, null, labelZ, labelParent, 1.0f, 0, 1.0f );
      string valueName = "ChallengerValue";
      // The challenger value starts at x 430 and uses a different font from the other rows, which
      // start at x 410.
      QG? valuePosition = UG.CB( new UG( 430.0f, 184.0f ) );
      QD valueParent = parent;
      XD valueFont = VQ.YN.RC;
      float valueZ = 3.0f;
      VD.LR( valueName, value, valueFont, null, valueParent, valuePosition, valueZ, null, TextAnchor.MiddleLeft, TextAlignment.Left, 10.0f, 1.0f, null, 0 );
    }

    static void AddEntryStakeRow( QD parent, Material material, string value ) {
      string labelName = "EntryStake";
      Material labelMaterial = material;
      YH label = FR.GB;
      QG? labelPosition = UG.CB( new UG( 222.0f, 266.0f ) );
      QD labelParent = parent;
      float labelZ = 3.0f;
      WL.RQ( labelMaterial, label, ZL.FB, labelName, labelPosition, null, labelZ, labelParent, 1.0f, 0, 1.0f );
      string valueName = "EntryStakeValue";
      // The stake row is the only row whose value y (266) equals its label y.
      QG? valuePosition = UG.CB( new UG( 410.0f, 266.0f ) );
      QD valueParent = parent;
      XD valueFont = VQ.YN.MC;
      float valueZ = 3.0f;
      VD.LR( valueName, value, valueFont, null, valueParent, valuePosition, valueZ, null, TextAnchor.MiddleLeft, TextAlignment.Left, 10.0f, 1.0f, null, 0 );
    }

    /// <summary>
    /// Rows are placed by fixed coordinates, so call order does not affect layout: challenger at y
    /// 186, arena 238, stake 266, challenge 296.
    /// </summary>
    public void BB( QD parent, Material material ) {
      AddArenaRow( parent, material, details.EB );
      AddEntryStakeRow( parent, material, details.HB );
      AddChallengerRow( parent, material, details.GB );
      AddChallengeRow( parent, material, details.FB );
    }

  }
}
