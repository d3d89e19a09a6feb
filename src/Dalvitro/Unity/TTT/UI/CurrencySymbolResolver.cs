/*
 * Maps a currency code to its display symbol, ignoring letter case.
 */
namespace Dalvitro.Unity.TTT.UI
{
	public static class CurrencySymbolResolver 
	{
		public static string FromCcy(string ccyCode) 
		{
			// A null code skips ToUpper through ?. and falls to default; "usd" becomes "USD" and
			// yields "$".
			switch (ccyCode?.ToUpper()) 
			{
				case "AUD":
				case "CAD":
				case "USD":
					return "$";
				case "BRL":
					return "R$";
				case "EUR":
					return "€";
				case "GBP":
					return "£";
				case "JPY":
					return "¥";
				case "KPW":
				case "KRW":
					return "₩";
				case "MXN":
					return "Mex$";
				// Unlisted codes give null, so callers must handle a missing symbol.
				default:
					return null;
			}
		}
	}
}
