/*
 * View contract whose RD setter ERD fills with itself on construction.
 */
using System;
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface SPD : IDisposable
	{
		QPD RD { set; }

		void SD();

		void TD();

		void UD();

		void VD();

		void WD();

		void XD();
	}
}
