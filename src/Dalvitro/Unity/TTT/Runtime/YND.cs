/*
 * Holds two static flags: CB sets GB, EB clears it, and DB sets FB and clears GB; FB can also be
 * set from outside.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
public static class YND
{
	public static bool FB
	{
		get;
		set;
	}

	public static bool GB
	{
		get;
		private set;
	}

	public static void CB()
	{
		// Calls made when GB is already set change nothing.
		if (YND.GB)
		{
			return;
		}
		YND.GB = true;
	}
	
	public static void DB()
	{
		YND.FB = true;
		YND.GB = false;
	}
	
	public static void EB()
	{
		if (!YND.GB)
		{
			return;
		}
		YND.GB = false;
	}
}
}
