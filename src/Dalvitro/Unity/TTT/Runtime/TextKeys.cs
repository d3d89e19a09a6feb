/*
 * Mutable static string fields grouped in three nested classes: First with four, Second with two
 * and Third with twenty. None has an initializer, so each reads as null until assigned. The groups
 * are separate classes, so First.Key01, Second.Key01 and Third.Key01 are distinct fields.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public static class TextKeys
	{
		public static class First
		{
			public static string Key01;
			public static string Key02;
			public static string Key03;
			public static string Key04;
		}

		public static class Second
		{
			public static string Key01;
			public static string Key02;
		}

		public static class Third
		{
			public static string Key01;
			public static string Key02;
			public static string Key03;
			public static string Key04;
			public static string Key05;
			public static string Key06;
			public static string Key07;
			public static string Key08;
			public static string Key09;
			public static string Key10;
			public static string Key11;
			public static string Key12;
			public static string Key13;
			public static string Key14;
			public static string Key15;
			public static string Key16;
			public static string Key17;
			public static string Key18;
			public static string Key19;
			public static string Key20;
		}
	}
}
