namespace A
{
    /// <summary>
    /// Holds the match length labels and the score and game captions. The parentheses are part of
    /// the text and are not added around it.
    /// </summary>
    public sealed class BDF: VZE
    {
        public BDF()
		{
		}

		
		/// <summary>
        /// CB
		/// OriginalValue: "(best of five)"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF CB
		{
			get
			{
				// AB, BB and CB are separate keys for one, three and five games. Their order in
				// the file does not follow the number of games.
				return new Dalvitro.Unity.Localization.Core.RBF("(best of five)");
			}
		}

        
		/// <summary>
        /// AB
		/// OriginalValue: "(best of one)"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF AB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("(best of one)");
			}
		}

        
		/// <summary>
        /// BB
		/// OriginalValue: "(best of three)"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF BB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("(best of three)");
			}
		}

        
		/// <summary>
        /// DB
		/// OriginalValue: "{0} - {1}"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF DB
		{
			get
			{
				// Two placeholders. With scores 3 and 1, formatting gives "3 - 1". A translation
				// may reorder {0} and {1}, but must keep both.
				return new Dalvitro.Unity.Localization.Core.RBF("{0} - {1}");
			}
		}

        
		/// <summary>
        /// EB
		/// OriginalValue: "game {0}!"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF EB
		{
			get
			{
				// {0} takes the game number or label. With 2 it reads "game 2!".
				return new Dalvitro.Unity.Localization.Core.RBF("game {0}!");
			}
		}
    }
}
