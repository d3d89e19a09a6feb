/*
 * Sets RBC values by level while NB stays at 70. Levels 0 to 4 have their own rows, and every
 * other level, including negative ones, takes the default row. SB leaves LB, the hit count and the
 * direction alone, so a level change keeps the current drift.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SBC : RBC
    {
        public SBC()
        {
            NB = 70f;
            OB = 80f;

            DriftDirection = 1;

            // Overwrites the OB of 80 set above with level 0's 60.
            SB(0);
        }

        public override void SB(int level)
        {
            switch (level)
            {
                case 0:
                    {
                        // With step 0 and limit 0 the sign flips on every interval but LB never
                        // moves, so level 0 has no drift.
                        DriftStep = 0f;
                        DriftInterval = 4;
                        DriftLimit = 0f;
                        OB = 60f;

                        break;
                    }
                case 1:
                    {
                        DriftStep = 0.2f;
                        DriftInterval = 4;
                        DriftLimit = 0.2f;
                        OB = 70f;

                        break;
                    }
                case 2:
                    {
                        DriftStep = 0.2f;
                        DriftInterval = 3;
                        DriftLimit = 0.2f;
                        OB = 70f;

                        break;
                    }
                case 3:
                    {
                        DriftStep = 0.2f;
                        DriftInterval = 3;
                        DriftLimit = 0.4f;
                        OB = 80f;

                        break;
                    }
                case 4:
                    {
                        DriftStep = 0.2f;
                        DriftInterval = 2;
                        DriftLimit = 0.6f;
                        OB = 80f;

                        break;
                    }
                default:
                    {
                        DriftStep = 0.2f;
                        DriftInterval = 2;
                        DriftLimit = 0.6f;
                        OB = 90f;

                        break;
                    }
            }
        }
    }
}
