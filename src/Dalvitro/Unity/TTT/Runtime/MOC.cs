/*
 * Describes one selectable bat as an immutable record and builds the full list from CNC's
 * per-index data.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class MOC {
		public int JB { get; private set; }
		public float KB { get; private set; }
		public string LB { get; private set; }
		public bool MB { get; private set; }
		public string NB { get; private set; }
		public ushort OB { get; private set; }
		public float PB { get; private set; }
		public float QB { get; private set; }
		public MOC(string name, string description, int id, bool locked, float firstStat, float secondStat, float thirdStat) {
			this.NB = name;
			this.LB = description;
			this.JB = id;
			this.MB = locked;
			this.KB = firstStat;
			this.PB = secondStat;
			this.QB = thirdStat;
		}
		public static MOC[] IB(int unlockedIndex) {
			MOC[] array = new MOC[CNC.LB];
			for (int i = 0; i < CNC.LB; i++) {
				CNC info = CNC.MB(i);
				// Items after unlockedIndex are locked: with unlockedIndex 2, items 0 to 2 are
				// open and item 3 onward is locked, while −1 locks them all.
				array[i] = new MOC(info.SB, info.QB, info.TB, i > unlockedIndex, info.PB, info.VB, info.XB);
			}
			return array;
		}
	}
}
