/*
 * Provides one localizable forfeit message text with a single {0} placeholder.
 */
namespace A
{
    public sealed class ZCF: KWE
    {
        public ZCF()
		{
		}

		
		/// <summary>
        /// AB
		/// OriginalValue: "{0} forfeits!"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF AB
		{
			get
			{
				// Each get builds a new RBF, so no instance is shared between reads.
				return new Dalvitro.Unity.Localization.Core.RBF("{0} forfeits!");
			}
		}
    }
}
