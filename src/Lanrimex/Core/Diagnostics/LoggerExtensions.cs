namespace Lanrimex.Core.Diagnostics
{
    public static class LoggerExtensions
    {
        /// <summary>
        /// The logger for the object's type, at the level that its Logger attribute names.
        /// </summary>
        public static Logger Log(this object obj)
        {
            return new Logger(obj.GetType());
        }
    }
}
