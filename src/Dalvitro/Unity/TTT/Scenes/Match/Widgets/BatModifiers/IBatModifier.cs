/*
 * Disposable modifier bound to a bat, rendered or unrendered, and able to refuse a skin id.
 */
using System;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets.BatModifiers
{
	public interface IBatModifier : IDisposable
	{
		bool AllowSkinChange( int skinId );
		
		void Render();

		void SetBat( Bat bat );
		
		void Unrender( Action onComplete = null );
	}
}
