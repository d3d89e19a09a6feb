/*
 * Thirty-two mutable static int fields that any code can read or overwrite. None has an
 * initializer, so each reads as 0 until assigned, and 0 is also the value a caller sees if it
 * reads one too early. Because the fields are not readonly or const, a write from anywhere changes
 * the value for every reader in the process.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public static class AnimationHashes
	{
		public static int Hash01;
		public static int Hash02;
		public static int Hash03;
		public static int Hash04;
		public static int Hash05;
		public static int Hash06;
		public static int Hash07;
		public static int Hash08;
		public static int Hash09;
		public static int Hash10;
		public static int Hash11;
		public static int Hash12;
		public static int Hash13;
		public static int Hash14;
		public static int Hash15;
		public static int Hash16;
		public static int Hash17;
		public static int Hash18;
		public static int Hash19;
		public static int Hash20;
		public static int Hash21;
		public static int Hash22;
		public static int Hash23;
		public static int Hash24;
		public static int Hash25;
		public static int Hash26;
		public static int Hash27;
		public static int Hash28;
		public static int Hash29;
		public static int Hash30;
		public static int Hash31;
		public static int Hash32;
	}
}
