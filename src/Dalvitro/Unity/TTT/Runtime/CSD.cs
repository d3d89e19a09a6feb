/*
 * Holds the first two values of a transaction callback: DB takes values[0] and CB takes values[1].
 * A shorter array leaves the missing values null, and extra values are ignored.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class CSD
    {
        public string CB
        {
            get;
            private set;
        }

        public string DB
        {
            get;
            private set;
        }

        public CSD(string[] values)
        {
            if (values.Length > 0)
            {
                DB = values[0];
            }

            if (values.Length > 1)
            {
                CB = values[1];
            }
        }
    }
}
