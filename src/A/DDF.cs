namespace A
{
    /// <summary>
    /// Holds the online play texts: invitations, connection progress, failures, version mismatches
    /// and replies. Titles and body texts are separate properties, so each pair is translated
    /// independently.
    /// </summary>
    public sealed class DDF: LWE
    {
        public DDF()
		{
		}

		
		/// <summary>
        /// AB
		/// OriginalValue: "Would you like to play {0}?"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF AB
		{
			get
			{
				// {0} takes the inviting player's name.
				return new Dalvitro.Unity.Localization.Core.RBF("Would you like to play {0}?");
			}
		}

        
		/// <summary>
        /// BB
		/// OriginalValue: "Accept invitation?"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF BB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("Accept invitation?");
			}
		}

        
		/// <summary>
        /// CB
		/// OriginalValue: "We're just plugging you in."
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF CB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("We're just plugging you in.");
			}
		}

        
		/// <summary>
        /// DB
		/// OriginalValue: "Connecting you now..."
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF DB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("Connecting you now...");
			}
		}

        
		/// <summary>
        /// EB
		/// OriginalValue: "We couldn't connect you right now. Check those plugs and try again!"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF EB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("We couldn't connect you right now. Check those plugs and try again!");
			}
		}

        
		/// <summary>
        /// FB
		/// OriginalValue: "Connection fail!"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF FB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("Connection fail!");
			}
		}

        
		/// <summary>
        /// GB
		/// OriginalValue: "Looking for an opponent on your local network."
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF GB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("Looking for an opponent on your local network.");
			}
		}

        
		/// <summary>
        /// HB
		/// OriginalValue: "Something went wrong with {{GameService}}. Try again soon."
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF HB
		{
			get
			{
				// With .NET composite formatting, doubled braces come out as single literal
				// braces. The text then shows {GameService} rather than taking an argument. This
				// text has no numbered placeholder.
				return new Dalvitro.Unity.Localization.Core.RBF("Something went wrong with {{GameService}}. Try again soon.");
			}
		}

        
		/// <summary>
        /// IB
		/// OriginalValue: "{{GameService}} fail!"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF IB
		{
			get
			{
				// The doubled braces follow the same rule as HB and are not a format argument.
				return new Dalvitro.Unity.Localization.Core.RBF("{{GameService}} fail!");
			}
		}

        
		/// <summary>
        /// JB
		/// OriginalValue: "Check your Internet connection and then try again."
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF JB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("Check your Internet connection and then try again.");
			}
		}

        
		/// <summary>
        /// KB
		/// OriginalValue: "Network fail!"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF KB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("Network fail!");
			}
		}

        
		/// <summary>
        /// LB
		/// OriginalValue: "Check that you're connected to the Internet and you're not on Airplane Mode."
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF LB
		{
			get
			{
				// LB names the Internet and airplane mode, while NB below names local WiFi. They
				// are separate texts for different network checks.
				return new Dalvitro.Unity.Localization.Core.RBF("Check that you're connected to the Internet and you're not on Airplane Mode.");
			}
		}

        
		/// <summary>
        /// MB
		/// OriginalValue: "No network found"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF MB
		{
			get
			{
				// MB and OB hold identical text under different keys. Changing one leaves the
				// other unchanged, so a translation may differ between them.
				return new Dalvitro.Unity.Localization.Core.RBF("No network found");
			}
		}

        
		/// <summary>
        /// NB
		/// OriginalValue: "Check that you're on the local WiFi and not on Airplane Mode."
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF NB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("Check that you're on the local WiFi and not on Airplane Mode.");
			}
		}

        
		/// <summary>
        /// OB
		/// OriginalValue: "No network found"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF OB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("No network found");
			}
		}

        
		/// <summary>
        /// PB
		/// OriginalValue: "You need to be on the latest version of\nTable Tennis Touch like {0}!"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF PB
		{
			get
			{
				// The embedded \n forces a line break at this spot. Translations should keep it or
				// the layout wraps differently. {0} is filled by the call to action, likely QB.
				return new Dalvitro.Unity.Localization.Core.RBF("You need to be on the latest version of\nTable Tennis Touch like {0}!");
			}
		}

        
		/// <summary>
        /// QB
		/// OriginalValue: "update for free"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF QB
		{
			get
			{
				// Lower-case, so it reads as the end of the sentence in PB.
				return new Dalvitro.Unity.Localization.Core.RBF("update for free");
			}
		}

        
		/// <summary>
        /// RB
		/// OriginalValue: "Update needed"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF RB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("Update needed");
			}
		}

        
		/// <summary>
        /// SB
		/// OriginalValue: "{0} needs to udpate to your\nversion of Table Tennis Touch."
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF SB
		{
			get
			{
				// {0} takes the other player's name. The \n is a fixed line break, as in PB.
				return new Dalvitro.Unity.Localization.Core.RBF("{0} needs to udpate to your\nversion of Table Tennis Touch.");
			}
		}

        
		/// <summary>
        /// TB
		/// OriginalValue: "Your friend is too old"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF TB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("Your friend is too old");
			}
		}

        
		/// <summary>
        /// UB
		/// OriginalValue: "You're connected! Let's play!"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF UB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("You're connected! Let's play!");
			}
		}

        
		/// <summary>
        /// VB
		/// OriginalValue: "Awkward."
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF VB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("Awkward.");
			}
		}

        
		/// <summary>
        /// WB
		/// OriginalValue: "{0} said 'no'"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF WB
		{
			get
			{
				// The single quotes are literal characters. They need no escaping in a C# string
				// or in composite formatting.
				return new Dalvitro.Unity.Localization.Core.RBF("{0} said 'no'");
			}
		}

        
		/// <summary>
        /// XB
		/// OriginalValue: "Waiting for {0} to accept."
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF XB
		{
			get
			{
				// {0} takes the invited player's name.
				return new Dalvitro.Unity.Localization.Core.RBF("Waiting for {0} to accept.");
			}
		}

        
		/// <summary>
        /// YB
		/// OriginalValue: "Invitation sent"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF YB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("Invitation sent");
			}
		}

        
		/// <summary>
        /// ZB
		/// OriginalValue: "Accepting..."
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF ZB
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("Accepting...");
			}
		}

        
		/// <summary>
        /// AC
		/// OriginalValue: "Searching..."
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF AC
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("Searching...");
			}
		}

        
		/// <summary>
        /// BC
		/// OriginalValue: "Connecting..."
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF BC
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("Connecting...");
			}
		}

        
		/// <summary>
        /// CC
		/// OriginalValue: "Waiting..."
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF CC
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("Waiting...");
			}
		}

        
		/// <summary>
        /// DC
		/// OriginalValue: "{0} isn't responding."
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF DC
		{
			get
			{
				// {0} takes the name of the player who is not responding. EC is the matching
				// title.
				return new Dalvitro.Unity.Localization.Core.RBF("{0} isn't responding.");
			}
		}

        
		/// <summary>
        /// EC
		/// OriginalValue: "No response"
		/// </summary>
		public Dalvitro.Unity.Localization.Core.RBF EC
		{
			get
			{
				return new Dalvitro.Unity.Localization.Core.RBF("No response");
			}
		}
    }
}
