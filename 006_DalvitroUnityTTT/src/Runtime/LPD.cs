using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Both the cloud receiver and the key-value store depend on this contract.
	/// </summary>
	public interface LPD
	{
		event System.Action<string[]> GD;

		string HD();

		string ID(string key);

		void JD();

		void KD();

		void LD(string value);

		void MD(string key, string value);
	}
}
