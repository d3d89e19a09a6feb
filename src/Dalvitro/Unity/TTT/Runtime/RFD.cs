/*
 * Abstract PFD base that holds a full name, a short name, a tag, a numeric country code, an LQB
 * profile and TCD details. The country name OB is derived once from the code in the constructor.
 * Because the code has a private setter, the name and the code never drift apart. Only TB can be
 * replaced later.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class RFD : PFD
	{
		private TCD details;
		private int countryCode;
		private string countryName;
		private string fullName;
		private string shortName;
		private string tag;
		private LQB profile;
		/// <summary>
		/// The short constructor supplies a fresh TCD, so TB starts non-null unless null is passed
		/// to the long constructor or assigned afterwards.
		/// </summary>
		protected RFD(string fullName, string shortName, string tag, int countryCode, LQB profile) : this(fullName, shortName, tag, countryCode, profile, new TCD())
		{
		}
		protected RFD(string fullName, string shortName, string tag, int countryCode, LQB profile, TCD details)
		{
			QB = fullName;
			PB = shortName;
			RB = tag;
			NB = countryCode;
			SB = profile;
			TB = details;
			OB = CountryName(countryCode);
		}
		public TCD TB
		{
			get
			{
				return details;
			}
			set
			{
				details = value;
			}
		}
		public int NB
		{
			get
			{
				return this.countryCode;
			}
			private set
			{
				this.countryCode = value;
			}
		}
		public string OB
		{
			get
			{
				return countryName;
			}
			private set
			{
				countryName = value;
			}
		}
		public string QB
		{
			get
			{
				return this.fullName;
			}
			private set
			{
				this.fullName = value;
			}
		}
		public string PB
		{
			get
			{
				return this.shortName;
			}
			private set
			{
				this.shortName = value;
			}
		}
		public string RB
		{
			get
			{
				return this.tag;
			}
			private set
			{
				this.tag = value;
			}
		}
		public LQB SB
		{
			get
			{
				return this.profile;
			}
			private set
			{
				this.profile = value;
			}
		}
		/// <summary>
		/// Only the full name appears in the text form.
		/// </summary>
		public override string ToString()
		{
			return string.Format("FullName: {0}", QB);
		}
		private static string CountryName(int code)
		{
			// Unlisted codes fall back to England, the same result as 245, so OB alone cannot tell
			// a mapped England from an unknown code. For example, 233 yields USA and 999 yields
			// England.
			switch (code)
			{
			case 11:
				return "Argentina";
			case 14:
				return "Australia";
			case 15:
				return "Austria";
			case 21:
				return "Belarus";
			case 40:
				return "Canada";
			case 46:
				return "China";
			case 56:
				return "Croatia";
			case 60:
				return "Czech Republic";
			case 61:
				return "Denmark";
			case 76:
				return "France";
			case 83:
				return "Germany";
			case 86:
				return "Greece";
			case 102:
				return "India";
			case 108:
				return "Israel";
			case 109:
				return "Italy";
			case 111:
				return "Japan";
			case 118:
				return "South Korea";
			case 143:
				return "Mexico";
			case 165:
				return "Norway";
			case 172:
				return "Paraguay";
			case 174:
				return "Philippines";
			case 176:
				return "Poland";
			case 177:
				return "Portugal";
			case 181:
				return "Russia";
			case 197:
				return "Singapore";
			case 206:
				return "Spain";
			case 212:
				return "Sweden";
			case 225:
				return "Turkey";
			case 233:
				return "USA";
			case 245:
				return "England";
			case 246:
				return "Scotland";
			case 247:
				return "Wales";
			default:
				return "England";
			}
		}
	}
}
