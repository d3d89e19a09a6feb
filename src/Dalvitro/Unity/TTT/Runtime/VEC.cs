/*
 * Declares eight sealed marker classes that add no members to VEC and JL.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class WEC : VEC, JL
	{
	}

	public sealed class XEC : VEC, JL
	{
	}

	public sealed class YEC : VEC, JL
	{
	}

	public sealed class ZEC : VEC, JL
	{
	}

	public sealed class AFC : VEC, JL
	{
	}

	public sealed class BFC : VEC, JL
	{
	}

	public sealed class CFC : VEC, JL
	{
	}

	public sealed class DFC : VEC, JL
	{
	}
}
