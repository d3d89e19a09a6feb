/*
 * Turns an OEB's rating into uint ranges. GB, HB and IB follow one another end to start from
 * rating.SB, while JB starts at zero. Each JMF keeps a start, the start plus the amount, and the
 * amount as text.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   public sealed class KMF
   {
      public KMF(OEB source)
      {
         PEB rating = source.MB;
         KB = source.KB;
         LB = rating.SB;
         GB = new JMF(rating.SB, rating.WB);
         // With SB 100, WB 20 and NB 30, GB spans 100 to 120 and HB spans 120 to 150.
         HB = new JMF(GB.EB, rating.NB);
         IB = new JMF(HB.EB, rating.OB);
         JB = new JMF(0u, rating.TB);
      }

      public JMF GB
      {
         get;
         private set;
      }

      public JMF HB
      {
         get;
         private set;
      }

      public JMF IB
      {
         get;
         private set;
      }

      public JMF JB
      {
         get;
         private set;
      }

      public uint KB
      {
         get;
         private set;
      }

      public uint LB
      {
         get;
         private set;
      }

      public sealed class JMF
      {
         public JMF(uint start, uint amount)
         {
            DB = start;
            // In the default unchecked context, this sum wraps if it passes uint.MaxValue.
            EB = DB + amount;
            FB = amount.ToString();
         }

         public uint DB
         {
            get;
            private set;
         }

         public uint EB
         {
            get;
            private set;
         }

         public string FB
         {
            get;
            private set;
         }
      }
   }
}
