/*
 * Stores a uint CB and, through DB, reports where a given value lies inside a WEB range, from 0 to
 * 1.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   public sealed class LMF
   {
      private readonly WEB range;

      public LMF(WEB levelRange, uint value)
      {
         CB = value;
         range = levelRange;
      }

      public uint CB
      {
         get;
         private set;
      }

      /// <summary>
      /// A null range gives 0 and equal bounds give 1. Otherwise the value is clamped and scaled,
      /// so bounds 100 and 200 with a value of 150 give 0.5.
      /// </summary>
      public float DB(uint value)
      {
         if ((object)range == null)
         {
            return 0f;
         }

         var lowExpMax = range.DB;
         var nextExpMax = range.CB;
         var priceFactor = (float)(nextExpMax - lowExpMax);

         if (lowExpMax == nextExpMax)
         {
            return 1f;
         }

         if (value >= nextExpMax)
         {
            return 1f;
         }

         if (value <= lowExpMax)
         {
            return 0f;
         }

         return (float)(value - lowExpMax) / priceFactor;
      }
   }
}
