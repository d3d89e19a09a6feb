namespace A
{
    /// <summary>
    /// Holds the disqualification texts. AB addresses the local player, and BB names someone else.
    /// </summary>
    public sealed class CDF: FOE
    {
        public CDF()
		{
		}

		
		/// <summary>
        /// AB
		/// OriginalValue: "You're outta here!"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF AB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("You're outta here!");
			}
		}

        
		/// <summary>
        /// BB
		/// OriginalValue: "{0} disqualified!"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF BB
		{
			get
			{
				// {0} takes the name of the disqualified player.
				return new Dalvitro.Unity.Localization.Core.RBF("{0} disqualified!");
			}
		}
    }
}
