namespace A
{
    /// <summary>
    /// Holds the match result lines. BB is for the local player, and AB takes a name.
    /// </summary>
    public sealed class ADF: NWE
    {
        public ADF()
		{
		}

		
		/// <summary>
        /// BB
		/// OriginalValue: "You lose!"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF BB
		{
			get
			{
				// Has no placeholder, so it needs no argument when formatted.
				return new Dalvitro.Unity.Localization.Core.RBF("You lose!");
			}
		}

        
		/// <summary>
        /// AB
		/// OriginalValue: "{0} wins!"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF AB
		{
			get
			{
				// {0} takes the winner's name. Translations must keep the placeholder.
				return new Dalvitro.Unity.Localization.Core.RBF("{0} wins!");
			}
		}
    }
}
