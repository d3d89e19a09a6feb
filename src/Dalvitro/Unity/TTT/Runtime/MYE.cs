/*
 * Builds KYE slots whose PB is root.CM passed through ZJ with offsets of -77, +385 and -75 on x, y
 * and z. The private constructor makes WB the only way to create one.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class MYE : KYE
	{
		private MYE(OD root, HM spritePrefab, HM arrowPrefab) : 
		base(root, spritePrefab, arrowPrefab)
		{
		}

		public static MYE WB(OD root, HM spritePrefab, HM arrowPrefab)
		{
			MYE ligue5BracketCupPlayer = new MYE(root, spritePrefab, arrowPrefab);

			ligue5BracketCupPlayer.PB = ZJ.JB(ZJ.IB(ZJ.HB(root.CM, delegate (float x)
			{
				return x - 77f;
			}), delegate (float y)
			{
				return y + 385f;
			}), delegate (float z)
			{
				return z - 75f;
			});
			return ligue5BracketCupPlayer;
		}

	}
}
