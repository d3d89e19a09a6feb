namespace A
{
    /// <summary>
    /// Holds the texts for a connection ended by the game service and the service's own name.
    /// </summary>
    public sealed class EDF: HOE
    {
        public EDF()
		{
		}

		
		/// <summary>
        /// AB
		/// OriginalValue: "{{GameService}} has ended your connection. Bummer."
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF AB
		{
			get
			{
				// Doubled braces give a literal {GameService} under composite formatting. No
				// argument is consumed here.
				return new Dalvitro.Unity.Localization.Core.RBF("{{GameService}} has ended your connection. Bummer.");
			}
		}

        
		/// <summary>
        /// BB
		/// OriginalValue: "continue"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF BB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("continue");
			}
		}

        
		/// <summary>
        /// CB
		/// OriginalValue: "{{GameService}}"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF CB
		{
			get
			{
				// The whole text is the escaped token. If formatted, it yields {GameService} with
				// braces.
				return new Dalvitro.Unity.Localization.Core.RBF("{{GameService}}");
			}
		}
    }
}
