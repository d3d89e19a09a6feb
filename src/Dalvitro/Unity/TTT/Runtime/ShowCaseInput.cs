/*
 * Turns key names from an END keyboard into character codes and raises them through CharEntered.
 * CharHandler maps each name with ToCharCode; shift is never raised but toggles Shifted, whose
 * setter calls MB or LB on the keyboard.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ShowCaseInput : System.IDisposable
	{
		readonly END m_keyboard;
		
		System.Action<int> m_charCallback;
		
		bool m_shifted;

		public ShowCaseInput() 
		{
			// The empty default keeps m_charCallback non-null even after every subscriber is
			// removed.
			m_charCallback = DefaultCharCallback;
			m_keyboard = new END(CharHandler);
		}

		public event System.Action<int> CharEntered
		{
			add { m_charCallback += value; }
			remove { m_charCallback -= value; }
		}

		public bool Shifted
		{
			get
			{
				return m_shifted;
			}
			set
			{
				this.m_shifted = value;
				if (m_shifted)
				{
					m_keyboard.MB();
				}
				else
				{
					m_keyboard.LB();
				}
			}
		}

		public void Open (System.Action a)
		{
			BD.YC.HB();

			m_keyboard.KB(a);
		}

		public void Close ( System.Action a)
		{
			BD.YC.HB();

			m_keyboard.JB (a);
		}

		public void Dispose()
		{
			UJ.AB(m_keyboard);
		}

		public void Reset()
		{
			m_keyboard.PB();
			// Reset ends with Shifted true, so the next letter is upper-case.
			Shifted = true;
			
		}

		public void SetActive(bool value)
		{
			if(value)
			{
			
				m_keyboard.OB();
			}
			else
			{
				m_keyboard.NB();
			}

		}

		/// <summary>
		/// Named keys give 8, carriage return, 16 and 32; any other name gives its first character,
		/// upper-cased while shifted, so "a" yields 65 shifted and 97 otherwise, and an empty name
		/// throws on [0].
		/// </summary>
		int ToCharCode (string s)
		{
			switch(s)
			{
			case "backspace":
				return 8;
			case "done":
				return '\r';
			case "shift":
				return  16;
			case "space":
				return 32;
			}

			return Shifted ? s.ToUpper()[0] : s[0];
		}
		
		void CharHandler(string c)
		{
			int charValue = this.ToCharCode(c);
			if(charValue == 16) 
			{
				Shifted = !Shifted;
				return;
			}

			HG.BB(this.m_charCallback, charValue);
		}

		static void DefaultCharCallback (int aChar) {
		}
	}
}
