/*
 * Null-object IOverlay: Size is never set, and ZOrder only stores values.
 */
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.Ui.Orthographic
{
	public class NullGraphic : NullInstance, IOverlay
	{
		public Size Size { get; private set; }
		public float ZOrder {get;set;}
	}
}
