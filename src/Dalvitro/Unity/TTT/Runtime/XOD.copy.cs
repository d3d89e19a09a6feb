/*
 * Extends IMD with seventeen methods and thirteen parameterless-or-byte events. QE takes a byte
 * array and CE passes one; QD, RD and SD take string ids, and SD also takes an index.
 */
using System;
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface XOD : IMD
	{
		void GE();

		string HE();

		void IE();

		bool JE();

		bool KE();

		void ND();

		void OD();

		void LE();

		void ME();

		void OE();

		void PE();

		void QE(byte[] bytes);

		void RE();

		void TE();

		void QD(string id);

		void RD(string[] ids);

		void SD(string id, int index);

		event Action TD;

		event Action UD;

		event Action VD;

		event Action WD;

		event Action XD;

		event Action YD;

		event Action ZD;

		event Action AE;

		event Action BE;

		event Action<byte[]> CE;

		event Action DE;

		event Action EE;

		event Action FE;
	}
}
