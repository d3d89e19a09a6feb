using System;

namespace Dalvitro.Unity.Extensions
{
	public static class DateTimeExtensions
	{
		public static long ToUnixTimestamp(this DateTime dateTime)
		{
			return new DateTimeOffset(dateTime.ToUniversalTime()).ToUnixTimeSeconds();
		}
	}
}
