namespace A
{
    /// <summary>
    /// Holds the texts for the mini game selection screen.
    /// </summary>
    public sealed class GDF: WZE
    {
        public GDF()
		{
		}

		
		/// <summary>
        /// AB
		/// OriginalValue: "minis"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF AB
		{
			get
			{
				// Lower-case by design of the text. Any casing change belongs in the translation,
				// not in code.
				return new Dalvitro.Unity.Localization.Core.RBF("minis");
			}
		}

        
		/// <summary>
        /// BB
		/// OriginalValue: "Coming Soon"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF BB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("Coming Soon");
			}
		}

        
		/// <summary>
        /// CB
		/// OriginalValue: "More exciting mini games on their way!"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF CB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("More exciting mini games on their way!");
			}
		}

        
		/// <summary>
        /// DB
		/// OriginalValue: "Glass Table"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF DB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("Glass Table");
			}
		}

        
		/// <summary>
        /// EB
		/// OriginalValue: "It's a race to the targets and the high score. Chain your hits for multipliers!"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF EB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("It's a race to the targets and the high score. Chain your hits for multipliers!");
			}
		}

        
		/// <summary>
        /// FB
		/// OriginalValue: "{0}, choose a mini game, then press 'play' to start."
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF FB
		{
			get
			{
				// {0} takes the player's name. The quotes around play are literal and should match
				// the button label.
				return new Dalvitro.Unity.Localization.Core.RBF("{0}, choose a mini game, then press 'play' to start.");
			}
		}

        
		/// <summary>
        /// GB
		/// OriginalValue: "Waiting for {0} to press play"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF GB
		{
			get
			{
				// {0} takes the name of the player who still has to start. It has no trailing
				// period, unlike FB.
				return new Dalvitro.Unity.Localization.Core.RBF("Waiting for {0} to press play");
			}
		}
    }
}
