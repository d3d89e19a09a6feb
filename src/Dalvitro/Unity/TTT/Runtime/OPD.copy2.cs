/*
 * Maps string reads and writes onto LPD, sending the "CareerStatus" key to HD and LD and every
 * other key to ID and MD; bool, float and int reads return their type's default.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class OPD : MU
	{
		readonly LPD database;

		public OPD(LPD database)
		{
			this.database = database;
		}

		public bool CB(string key)
		{
			return false;
		}

		public float DB(string key)
		{
			return 0f;
		}

		public int EB(string key)
		{
			return 0;
		}

		public string FB(string key)
		{
			if (key == "CareerStatus")
			{
				return database.HD();
			}
			return database.ID(key);
		}

		public void GB(string key, bool value)
		{
		}

		public void HB(string key, float value)
		{
		}

		public void IB(string key, int value)
		{
		}

		public void JB(string key, string value)
		{
			if (key == "CareerStatus")
			{
				database.LD(value);
				return;
			}
			database.MD(key, value);
		}

		/// <summary>
		/// Calls JD then KD, the same pair CloudDataReceiver calls on its store.
		/// </summary>
		public void BB()
		{
			database.JD();
			database.KD();
		}
	}
}
