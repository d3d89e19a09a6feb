/*
 * Sets both speeds and the drift values by level. Rows 0 to 10 are listed, and any other level,
 * including negative ones, takes the default row. Across the rows the interval shortens from 3 to
 * 1, the limit grows from 0 to 0.8, and NB rises from 80 to 150 while OB stops at 130 from level
 * 8. SB does not reset LB, the hit count or the direction.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TBC : RBC
    {
        public TBC()
        {
            // The constructor sets no speeds itself; SB(0) gives both 80.
            DriftDirection = 1;

            SB(0);
        }

        public override void SB(int level)
        {
            switch (level)
            {
                case 0:
                    {
                        // Step and limit 0 mean the sign flips at each interval while LB stays
                        // put.
                        DriftStep = 0f;
                        DriftInterval = 3;
                        NB = 80f;
                        DriftLimit = 0f;
                        OB = 80f;

                        break;
                    }
                case 1:
                    {
                        DriftStep = 0.2f;
                        DriftInterval = 3;
                        NB = 90f;
                        DriftLimit = 0.2f;
                        OB = 85f;

                        break;
                    }

                case 2:
                    {
                        DriftStep = 0.2f;
                        DriftInterval = 2;
                        NB = 95f;
                        DriftLimit = 0.4f;
                        OB = 90f;

                        break;
                    }
                case 3:
                    {
                        DriftStep = 0.2f;
                        DriftInterval = 2;
                        NB = 100f;
                        DriftLimit = 0.6f;
                        OB = 95f;

                        break;
                    }
                case 4:
                    {
                        DriftStep = 0.2f;
                        // From level 4 on, the interval is 1, so every RB call schedules a drift
                        // step.
                        DriftInterval = 1;
                        NB = 105f;
                        DriftLimit = 0.8f;
                        OB = 100f;

                        break;
                    }
                case 5:
                    {
                        DriftStep = 0.2f;
                        DriftInterval = 1;
                        NB = 110f;
                        DriftLimit = 0.8f;
                        OB = 105f;

                        break;
                    }
                case 6:
                    {
                        // Same as level 5 except OB.
                        DriftStep = 0.2f;
                        DriftInterval = 1;
                        NB = 110f;
                        DriftLimit = 0.8f;
                        OB = 110f;

                        break;
                    }
                case 7:
                    {
                        DriftStep = 0.2f;
                        DriftInterval = 1;
                        // Level 7 is the first row where OB exceeds NB.
                        NB = 115f;
                        DriftLimit = 0.8f;
                        OB = 120f;

                        break;
                    }
                case 8:
                    {
                        DriftStep = 0.2f;
                        DriftInterval = 1;
                        NB = 120f;
                        DriftLimit = 0.8f;
                        OB = 130f;

                        break;
                    }
                case 9:
                    {
                        // Levels 9, 10 and the default differ only in NB; OB holds at 130.
                        DriftStep = 0.2f;
                        DriftInterval = 1;
                        NB = 130f;
                        DriftLimit = 0.8f;
                        OB = 130f;

                        break;
                    }
                case 10:
                    {
                        DriftStep = 0.2f;
                        DriftInterval = 1;
                        NB = 140f;
                        DriftLimit = 0.8f;
                        OB = 130f;

                        break;
                    }
                default:
                    {
                        // Any level above 10 or below 0 gets these values.
                        DriftStep = 0.2f;
                        DriftInterval = 1;
                        NB = 150f;
                        DriftLimit = 0.8f;
                        OB = 130f;

                        break;
                    }
            }
        }
    }
}
