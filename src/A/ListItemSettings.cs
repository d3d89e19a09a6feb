/*
 * Holds one pair of list item settings, a PDF in Style and a YDF in Dimensions, reached through
 * the Default property.
 */
namespace A
{
    public sealed class ListItemSettings
    {
        private static ListItemSettings instance;

        private ListItemSettings()
        {
            this.Dimensions = new YDF();
            this.Style = new PDF();
        }

        private ListItemSettings(PDF listItemStyle, YDF dimensions)
        {
            this.Dimensions = dimensions;
            this.Style = listItemStyle;
        }

        /// <summary>
        /// Creates the instance with new PDF and YDF objects on first read and returns that same
        /// instance on later reads.
        /// </summary>
        public static ListItemSettings Default =>
            (instance ?? (instance = new ListItemSettings()));

        public PDF Style { get; private set; }

        public YDF Dimensions { get; private set; }
    }
}
