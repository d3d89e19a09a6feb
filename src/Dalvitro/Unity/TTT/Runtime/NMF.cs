/*
 * Keeps as candidates the non-zero ids from source.JB, leaving out second and 37. KB draws a
 * candidate different from the last pick and returns it mapped by MUE.AB, and LB flips currentId
 * between first and second.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
   using System.Linq;

   public sealed class NMF
   {
      private readonly ushort firstId;
      private readonly ushort[] candidates;
      private readonly ushort secondId;
      private ushort currentId;
      private ushort lastPicked;

      public NMF(FIB source, ushort first, ushort second, bool flag)
      {
         firstId = first;
         secondId = second;
         currentId = firstId;
         candidates = source.JB().Where(j => j.IB != 0 && j.IB != second && j.IB != 37).Select(j => j.IB).ToArray();
         JB = MUE.AB(second);
         IB = flag;
      }

      public bool IB
      {
         get;
         private set;
      }

      public OH JB
      {
         get;
         private set;
      }

      public OH KB()
      {
         var max = 1000;
         int i = 0;
         // Up to 1000 draws. If every draw repeats the last pick, that id is returned again, as
         // with a single candidate.
         while (i++ < max)
         {
            var picked = PJ.BB<ushort>(candidates);
            if (lastPicked != picked)
            {
               lastPicked = picked;
               break;
            }
         }

         return MUE.AB(lastPicked);
      }

      public ushort LB() => currentId = currentId == firstId ? secondId : firstId;
   }
}
