using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Model to loop through all different languages.
    /// </summary>
    public sealed class MCC : LCC
    {
        /// <summary>
        /// Fixed order; the index cycles through these positions.
        /// </summary>
        private readonly NGC[] languages;
        private int index;
        private NGC current;

        /// <summary>
        /// Selected language.
        /// </summary>
        public NGC EB
        {
            get { return current; }
            private set { current = value; }
        }

        public MCC()
        {
            // Initialize all languages.
            languages = new[]
            {
                NGC.KB(),
                NGC.LB(),
                NGC.MB(),
                NGC.NB(),
                NGC.OB(),
                NGC.PB(),
                NGC.QB(),
                NGC.RB(),
                NGC.SB(),
                NGC.TB(),
                NGC.UB(),
                NGC.VB(),
                NGC.WB(),
                NGC.XB(),
                NGC.YB(),
                NGC.ZB(),
                NGC.AC(),
                NGC.BC(),
                NGC.CC(),
                NGC.DC(),
                NGC.EC(),
                NGC.FC()
            };
            
            // Set first language as current.
            HB();
        }

        /// <summary>
        /// Switches to the next available language.
        /// </summary>
        public NGC FB()
        {
            // Past the last entry the index wraps to 0, so all entries are
            // reached again after that.
            if (++index >= languages.Length)
            {
                index = 0;
            }
            
            EB = languages[index];
            return EB;
        }
        
        public NGC GB()
        {
            // Stops at 0 rather than wrapping to the end.
            if (index > 0)
            {
                index--;
            }

            EB = languages[index];
            return EB;
        }

        /// <summary>
        /// Resets the selection to the first language, which is also the state right after
        /// construction.
        /// </summary>
        public void HB()
        {
            index = 0;
            EB = languages[0];
        }
    }
}
