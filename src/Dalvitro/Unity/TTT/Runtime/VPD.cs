/*
 * Forwards calls through JNI to static methods of one Java class created in the constructor; enum
 * modes are cast to int because JNI passes primitives, not C# enums.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class VPD : RZ
	{
		readonly AndroidJavaObject javaObject;
		
		public VPD()
		{
			AndroidJNI.AttachCurrentThread();
			this.javaObject = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.D", new object[0]);
		}

		public void IB(FIB mode)
		{
			LB(mode, null);
		}

		public void JB(HIB mode)
		{
			MB(mode, null);
		}

		public void KB()
		{
			this.javaObject.CallStatic("c", new object[0]);
		}

		public void LB(FIB mode, string text)
		{
			this.javaObject.CallStatic("d", new object[]
			{
				(int)mode,
				text
			});
		}

		public void MB(HIB mode, string text)
		{
			this.javaObject.CallStatic("e", new object[]
			{
				(int)mode,
				text
			});
		}

		public void NB(string category, string action, string label, uint? value = null)
		{
			// Without a value the three-argument method "f" is used; with one, "g" gets it widened
			// to long, since a uint as large as 4,294,967,295 does not fit Java's signed int.
			if (!value.HasValue)
			{
				this.javaObject.CallStatic("f", new object[]
				{
					category,
					action,
					label
				});
				return;
			}
			this.javaObject.CallStatic("g", new object[]
			{
				category,
				action,
				label,
				(long)value.Value
			});
		}

		public void OB(Exception e)
		{
			// OB and PB share method "h" and differ only in the leading flag, false here and true
			// in PB.
			this.javaObject.CallStatic("h", new object[]
			{
				false,
				e.ToString()
			});
		}

		public void PB(Exception e)
		{
			this.javaObject.CallStatic("h", new object[]
			{
				true,
				e.ToString()
			});
		}

		public void QB(string userId)
		{
			this.javaObject.CallStatic("i", new object[]
			{
				userId
			});
		}

		public void RB(string transactionId, string name, decimal price, string category, string currencyCode, string receipt)
		{
		}
	}
}
