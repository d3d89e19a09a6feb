/*
 * Builds a KI circle under the parent that holds a sticker YL and an outline YL, both styled from
 * the item, and keeps the current MAF and a ushort index (GB) in step. The sticker gets a JI.JB
 * callback that passes an item to the selection action. HB removes that callback and hides both
 * parts, the two KB overloads rebind to a new item or to a bare index, and IB starts a pulse that
 * Dispose ends.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class IOE : IDisposable
	{
		private MAF item;

		private readonly Action<MAF> onSelected;

		private readonly YL sticker;

		private readonly YL outline;

		private ASB pulse;

		private ushort index;

		public ushort GB
		{
			get { return index; }
			set { index = value; }
		}

		public IOE(QD parent, SM materials, MAF initialItem, UG size, Action<MAF> selected)
		{
			item = initialItem;
			onSelected = selected;
			KI circle = new KI("GameCircle" + initialItem.LB, null, UG.CB(size), parent, null, 5f);
			sticker = YL.LR(materials.VB, initialItem.KB, null, "Sticker", UG.CB(new UG(4f, 4f)), null, 1f, circle, initialItem.GB);
			outline = YL.LR(materials.VB, initialItem.SB(), null, "Outline", null, null, 2f, circle);
			// This lambda captures initialItem, so it reports the first item until KB(MAF)
			// registers NotifySelected, which reads the current field.
			JI.JB(sticker, () => selected(initialItem));
			GB = initialItem.LB;
		}

		public void Dispose()
		{
			UJ.AB(pulse);
		}

		public void HB()
		{
			JI.SB(sticker);
			ZJ.VB(sticker, 0f);
			ZJ.VB(outline, 0f);
		}

		public void IB()
		{
			pulse = new ASB(sticker, 1, 0.35f, 1f, 0.6f, 1f);
			AK.AB(pulse.KB());
		}

		public void JB()
		{
			sticker.IS = item.KB;
			ZJ.VB(sticker, item.GB);
			outline.IS = item.SB();
			ES.MB.MD().WB(0f);
		}

		public void KB(MAF newItem)
		{
			GB = newItem.LB;
			item = newItem;
			sticker.IS = item.KB;
			ZJ.VB(sticker, item.GB);
			outline.IS = item.SB();
			ZJ.VB(outline, 1f);
			JI.JB(sticker, NotifySelected);
		}

		public void KB(ushort newIndex)
		{
			GB = newIndex;
			// With only an index there is no item, so the outline uses ONE.BB and the sticker
			// alpha goes to 0.
			outline.IS = ONE.BB;
			ZJ.VB(sticker, 0f);
			ZJ.VB(outline, 1f);
		}

		private void NotifySelected()
		{
			onSelected(item);
		}
	}
}
