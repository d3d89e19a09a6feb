/*
 * Relays edits between the HEB content and the view in RD. VH stores and echoes live text, and UH
 * commits text only when it is long enough. TH restores the stored text, and DF runs RD.CP, then
 * the shake callback and AE.
 */
using System;
using System.Text.RegularExpressions;
using Dalvitro.Unity.TTT.Multiplayer;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class UOF : VGC<VOF>
	{
		private readonly Action shakeAction;
		private readonly HEB content;
		private string typedText;
		
		public UOF(Action shake, HEB content) : base(true)
		{
			this.shakeAction = shake;
			this.content = content;
		}

		public void SH(ushort rank)
		{
			this.content.NB = rank;
		}

		public void DF()
		{
			this.KC.EB(base.RD.CP).GB(this.FF).FB(null);
		}

		public void TH()
		{
			base.RD.NU();
			if (this.typedText != this.content.OB)
			{
				base.RD.OU(this.content.OB);
			}
		}

		public void UH(string text)
		{
			// Whitespace runs collapse to one space, so "a   b" becomes "a b".
			text = Regex.Replace(text, "\\s{2,}", " ");
			if (text.Length < SXB.XB.BB)
			{
				this.typedText = this.content.OB;
				base.RD.OU(this.typedText);
				return;
			}
			this.content.OB = text;
			base.RD.NU();
		}

		public void VH(string text)
		{
			this.typedText = text;
			base.RD.OU(text);
		}

		private void FF()
		{
			this.shakeAction();
			this.AE();
		}
	}
}
