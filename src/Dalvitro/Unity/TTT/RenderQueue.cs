/*
 * Fixed render queue numbers for scene objects, set in the static constructor.
 */
namespace Dalvitro.Unity.TTT
{
	public static class RenderQueue
	{
		public static readonly int Ball;
		public static readonly int CpuBat;
		public static readonly int FarSideTableFurniture;
		public static readonly int Floor;
		public static readonly int FloorTransparent;
		public static readonly int HumanBat;
		public static readonly int LittleHouse;
		public static readonly int NearSideTableFurniture;
		public static readonly int NetAssembly;
		public static readonly int SkittlesPin;
		public static readonly int Table;
		public static readonly int TableOcclusion;

		static RenderQueue()
		{
			// In value order: Table, then Floor and FloorTransparent tied at 2001, TableOcclusion,
			// LittleHouse, FarSide furniture, CpuBat, SkittlesPin, Ball and NetAssembly tied at
			// 3100, NearSide furniture, HumanBat.
			Table = 2000;
			Floor = 2001;
			FloorTransparent = 2001;
			TableOcclusion = 2501;
			FarSideTableFurniture = 3010;
			NearSideTableFurniture = 3110;
			CpuBat = 3050;
			Ball = 3100;
			LittleHouse = 3000;
			NetAssembly = 3100;
			SkittlesPin = 3090;
			HumanBat = 3200;
		}
	}
}
