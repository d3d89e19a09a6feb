/*
 * Holds two static flags shared across the app: FB, which anyone may set, and GB, which only EB,
 * CB and DB change. EB clears GB, CB sets it, and DB sets FB while clearing GB; the early returns
 * only skip writing a value that is already there.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class ZKD
    {
        #region Static Fields

        private static bool isAppPaused;

        private static bool isControllerVisible;

        #endregion

        #region Static Methods

        public static void EB()
        {
            if (!GB)
            {
                return;
            }

            GB = false;
        }

        public static void DB()
        {
            FB = true;
            GB = false;
        }

        public static void CB()
        {
            if (GB)
            {
                return;
            }

            GB = true;
        }
        #endregion

        #region Static Properties

        public static bool FB
        {
            get { return isAppPaused; }
            set { isAppPaused = value; }
        }

        public static bool GB
        {
            get { return isControllerVisible; }
            private set { isControllerVisible = value; }
        }

        #endregion
    }
}
