namespace A
{
    /// <summary>
    /// Holds the texts for the invite picker. BB shares its text with AC in DDF, but they are
    /// separate keys.
    /// </summary>
    public sealed class FDF: IOE
    {
        public FDF()
		{
		}

		
		/// <summary>
        /// BB
		/// OriginalValue: "Searching..."
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF BB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("Searching...");
			}
		}

        
		/// <summary>
        /// AB
		/// OriginalValue: "Select to invite:"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF AB
		{
			get
			{
				// Ends with a colon because a list of players follows.
				return new Dalvitro.Unity.Localization.Core.RBF("Select to invite:");
			}
		}
    }
}
