/*
 * Groups static methods under three nested classes. Every method body is empty, so no call has any
 * effect or return value.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public static class TOB
	{
		/// <summary>
		/// Every parameter is ignored.
		/// </summary>
		public static class SOB
		{
			public static void AB() { }
			public static void BB() { }
			public static void CB( YWB it ) { }
			public static void DB( GAD it ) { }
			public static void EB( YHB it ) { }
		} // EConfiguration

		public static class ROB
		{
			public static void AB() { }
			public static void BB() { }
			public static void CB( float it ) { }
			public static void DB( float it ) { }
			public static void EB( int it ) { }
			public static void FB( float it ) { }
			public static void GB( string it ) { }
			public static void HB() { }
			public static void IB() { }
		} // EGame

		/// <summary>
		/// CB accepts a format-like string with arguments, but nothing is written.
		/// </summary>
		public static class QOB
		{
			public static void AB() { }
			public static void BB() { }
			public static void CB( string it, params object[] args ) { }
		} // ELogging
	} // ModelAnalytics
}
