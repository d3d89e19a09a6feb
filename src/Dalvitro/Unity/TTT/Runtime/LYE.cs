/*
 * Two factories for KYE slots. Each builds a slot and sets its PB by passing root.CM through ZJ
 * with per-axis offset functions. WB shifts x by -112, y by +413 and z by -167.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class LYE : KYE
	{
		private LYE(OD root, HM spritePrefab, HM arrowPrefab) : 
		base(root, spritePrefab, arrowPrefab)
		{
		}

		public static LYE WB(OD root, HM spritePrefab, HM arrowPrefab)
		{
			LYE ligue5BracketCupPlayer = new LYE(root, spritePrefab, arrowPrefab);

			ligue5BracketCupPlayer.PB = ZJ.JB(ZJ.IB(ZJ.HB(root.CM, delegate (float x)
			{
				return x - 112f;
			}), delegate (float y)
			{
				return y + 413f;
			}), delegate (float z)
			{
				return z - 167f;
			});
			return ligue5BracketCupPlayer;
		}

		public static LYE XB(OD root, HM spritePrefab, HM arrowPrefab)
		{
			LYE ligue5BracketCupPlayer = new LYE(root, spritePrefab, arrowPrefab);

			// XB offsets only x and y, by +365 and +69, leaving z as root.CM has it.
			ligue5BracketCupPlayer.PB = ZJ.JB(ZJ.IB(root.CM, delegate (float x)
			{
				return x + 365f;
			}), delegate (float y)
			{
				return y + 69f;
			});
			return ligue5BracketCupPlayer;
		}

	}
}
