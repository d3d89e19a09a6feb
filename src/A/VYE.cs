/*
 * Stores both players' match data once in the constructor: name texts, two score lines with layout
 * values, and a BZB for each side. PB chooses GW calls by whether the two sides' BZB values match.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
  public sealed class VYE
  {
    public VYE(JX player, LX opponent)
    {
      this.MB = player;
      this.JB = ((HX) player).RB.ToString();
      this.LB = ((HX) opponent).RB.ToString();
      this.HB = new TYE(((HX) player).QB.FB, ((HX) opponent).QB.FB);
      this.NB = new UYE(((HX) player).QB.HB, ((HX) opponent).QB.HB);
      this.IB = BZB.IB((YW) player, new uint?());
      this.KB = BZB.IB((YW) opponent, new uint?());
    }

    public VYE.TYE HB { get; private set; }

    public BZB IB { get; private set; }

    public string JB { get; private set; }

    public BZB KB { get; private set; }

    public string LB { get; private set; }

    public JX MB { get; private set; }

    public VYE.UYE NB { get; private set; }

    public ushort OB
    {
      get
      {
        return ((YW) this.MB).NB;
      }
    }

    /// <summary>
    /// When both MB values are equal, Random.Range(0, 2) gives 0 or 1 with equal odds, so exactly
    /// one of first and second gets HB. Otherwise both get GB.
    /// </summary>
    public void PB(GW first, GW second)
    {
      bool flag = this.IB.MB == this.KB.MB;
      if (flag)
      {
        if (Random.Range(0, 2) == 0)
        {
          first.HB();
          second.GB();
        }
        else
        {
          first.GB();
          second.HB();
        }
      }
      else
      {
        first.GB();
        second.GB();
      }
    }

    public sealed class TYE
    {
      public TYE(int first, int second)
      {
        this.HB = JK.BB("{0} - {1}", (object) first, (object) second);
        this.EB = 48;
        // The text length sets two positions, both at y 160. Six characters give x 142 and 211,
        // and seven give 133 and 218. Any other length, such as five, gives 151 and 204.
        int length = this.HB.Length;
        switch (length)
        {
          case 6:
            this.FB = new UG(142f, 160f);
            this.GB = new UG(211f, 160f);
            break;
          case 7:
            this.FB = new UG(133f, 160f);
            this.GB = new UG(218f, 160f);
            break;
          default:
            this.FB = new UG(151f, 160f);
            this.GB = new UG(204f, 160f);
            break;
        }
      }

      public int EB { get; private set; }

      public UG FB { get; private set; }

      public UG GB { get; private set; }

      public string HB { get; private set; }
    }

    public sealed class UYE
    {
      public UYE(int first, int second)
      {
        this.DB = JK.BB("{0} - {1}", (object) first, (object) second);
        // Texts longer than two characters get 77, and shorter ones get 102.
        this.CB = this.DB.Length > 2 ? 77 : 102;
      }

      public int CB { get; private set; }

      public string DB { get; private set; }
    }
  }
}
