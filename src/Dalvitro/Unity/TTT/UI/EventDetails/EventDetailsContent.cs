/*
 * Builds the text labels of an event-details screen: one static method per label, each a single
 * call to Label.Create with a fixed name, style, left alignment and default position. The labels
 * come in pairs. A caption method (…SubLabel) places its label near x 230, and a value method
 * (…SubValue) places its label further right, mostly at x 431. Callers pass the text and the
 * parent instance, and they may override the default position. Nothing here keeps state or checks
 * whether a label with the same name already exists, so each call simply adds another label under
 * the given parent.
 */
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.UI.Widgets;

namespace Dalvitro.Unity.TTT.UI.EventDetails
{
    /// <summary>
    /// Each method builds one label of the event-details screen with a fixed id, style and default
    /// position. The methods returning void do not hand the label back to the caller.
    /// </summary>
    public static class EventDetailsContent
	{
        /// <summary>
        /// Caption for the arena row. Its default spot (230, 255) shares its y with the value from
        /// CreateArenaSubValue, which sits at x 431. A non-null position replaces the default
        /// entirely, because the null-coalescing operator picks the default only when the argument
        /// is null.
        /// </summary>
        public  static Dalvitro.Unity.TTT.UI.Widgets.Label CreateArenaSubLabel(string text, IInstance parent, Point? position = null)
        {
			// The layer is 3 plus whatever AddZIndexDebugValue returns for 0.1. Every method in
			// this class uses this same expression, so changing the layering means editing every
			// call.
			return Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
			name: "Arena", 

			text: text , 
			
			style: Styles.EventSubLabel , 
			
			font: null , 
			
			rotation: null , 
			
			parent: parent , 
			
			position: position ?? new SPoint( 230, 255 ) , 
			
			zindex: 3f + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue( 0.1f ) , 
			
			width: null , 
			
			textAnchor: null , 
			
			alignment: TextAlignment2.Left , 
			
			overflowX: null );
        }

        /// <summary>
        /// Value for the arena row. Unlike the arena caption, it pins the text anchor to the top
        /// left and requests hidden horizontal overflow, yet it passes no width. The label is built
        /// but not returned, so callers cannot reach it through this call.
        /// </summary>
        public static void CreateArenaSubValue(string text, IInstance parent, Point? position = null)
        {
			var playerOneName = Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
			name: "ArenaValue", 

			text: text , 
			
			style: Styles.EventSubValue , 
			
			font: null , 
			
			rotation: null , 
			
			parent: parent , 
			
			position: position ?? new SPoint( 431, 255 ) , 
			
			zindex: 3f + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue( 0.1f ) , 
			
			width: null , 
			
			textAnchor: TextAnchor2.TopLeft , 
			
			alignment: TextAlignment2.Left , 
			
			overflowX: TextOverflowX.Hidden );
        }        
		
		/// <summary>
		/// Caption for the challenger row in the main-label style. It has a fixed width of (SX)190
		/// and sits at (230, 185) by default, the highest row after the title.
		/// </summary>
		public static Dalvitro.Unity.TTT.UI.Widgets.Label CreateChallengerSubLabel(string text, IInstance parent, Point? position = null)
        {
			return Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
			name: "Challenger", 

			text: text , 
			
			style: Styles.EventMainLabel , 
			
			font: null , 
			
			rotation: null , 
			 
			parent: parent , 
			
			position: position ?? new SPoint( 230, 185 ) , 
			
			zindex: 3f + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue( 0.1f ) , 
			
			width: (SX)190, 
			
			textAnchor: null , 
			
			alignment: TextAlignment2.Left , 
			
			overflowX: null );
        }


		
		/// <summary>
		/// Value for the challenger row in the main-value style, with a width of (SX)380. Its
		/// default y is 184, one less than its caption's 185.
		/// </summary>
		public static void CreateChallengerSubValue(string text, IInstance parent, Point? position = null)
        {
			var playerOneName = Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
			name: "ChallengerValue", 

			text: text , 
			
			style: Styles.EventMainValue , 
			
			font: null , 
			
			rotation: null , 
			
			parent: parent , 
			
			position: position ?? new SPoint( 431, 184 ) , 
			
			zindex: 3f + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue( 0.1f ) , 
			
			width: (SX)380, 
			
			textAnchor: null , 
			
			alignment: TextAlignment2.Left , 
			
			overflowX: null );
        }
		

		/// <summary>
		/// Caption for the challenge row at (231, 288) by default. Its value label defaults to
		/// (362, 268), which is 20 higher in y and left of the usual value column at 431.
		/// </summary>
		public static Dalvitro.Unity.TTT.UI.Widgets.Label CreateChallengeSubLabel(string text, IInstance parent, Point? position = null)
        {
			return Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
			name: "Challenge", 

			text: text , 
			
			style: Styles.EventSubLabel , 
			
			font: null , 
			
			rotation: null , 
			
			parent: parent , 
			
			position: position ?? new SPoint( 231, 288 ) , 
			
			zindex: 3f + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue( 0.1f ) , 
			
			width: null , 
			
			textAnchor: null , 
			
			alignment: TextAlignment2.Left , 
			
			overflowX: null );
        }

        /// <summary>
        /// Value for the challenge row. Only its default x of 362 sets it apart from the other sub
        /// values.
        /// </summary>
        public static void CreateChallengeSubValue(string text, IInstance parent, Point? position = null)
        {
			var playerOneName = Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
			name: "ChallengeValue", 

			text: text , 
			
			style: Styles.EventSubValue , 
			
			font: null , 
			
			rotation: null , 
			
			parent: parent , 
			
			position: position ?? new SPoint( 362, 268 ) , 
			
			zindex: 3f + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue( 0.1f ) , 
			
			width: null , 
			
			textAnchor: null , 
			
			alignment: TextAlignment2.Left , 
			
			overflowX: null );
        }        
	
		
		/// <summary>
		/// Caption for the event-type row at (230, 286) by default. That is one or two units away
		/// from the session-details caption (285) and the challenge caption (288), so a screen
		/// showing several of these would need explicit positions.
		/// </summary>
		public static Dalvitro.Unity.TTT.UI.Widgets.Label CreateEventTypeSubLabel(string text, IInstance parent, Point? position = null)
        {
			return Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
			name: "EventType", 

			text: text , 
			
			style: Styles.EventSubLabel , 
			
			font: null , 
			
			rotation: null , 
			
			parent: parent , 
			
			position: position ?? new SPoint( 230, 286 ) , 
			
			zindex: 3f + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue( 0.1f ) , 
			
			width: null , 
			
			textAnchor: null , 
			
			alignment: TextAlignment2.Left , 
			
			overflowX: null );
        }
		
		/// <summary>
		/// The caller must supply the x coordinate, since there is no default. x goes into the
		/// Point as given, while y is fixed at (SY)286. For example, x = 431 yields Point(431,
		/// (SY)286). Like the arena value, it anchors top-left and hides horizontal overflow.
		/// </summary>
		public static void CreateEventTypeSubValue(string text, IInstance parent, float x)
        {
			var playerOneName = Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
			name: "EventTypeValue", 

			text: text , 
			
			style: Styles.EventSubValue , 
			
			font: null , 
			
			rotation: null , 
			
			parent: parent , 
			
			position: new Point( x, (SY)286 ) , 
			
			zindex: 3f + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue( 0.1f ) , 
			
			width: null , 
			
			textAnchor: TextAnchor2.TopLeft , 
			
			alignment: TextAlignment2.Left , 
			
			overflowX: TextOverflowX.Hidden );
        }
		
		/// <summary>
		/// Takes no position argument, so this caption is always placed at (231, 316).
		/// </summary>
		public static Dalvitro.Unity.TTT.UI.Widgets.Label CreateGameStyleSubLabel(string text, IInstance parent)
        {
            return Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
			name: "GameStyle", 

			text: text , 
			
			style: Styles.EventSubLabel , 
			
			font: null , 
			
			rotation: null , 
			
			parent: parent , 
			
			position: new SPoint( 231, 316 ) , 
			
			zindex: 3f + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue( 0.1f ) , 
			
			width: null , 
			
			textAnchor: null , 
			
			alignment: TextAlignment2.Left , 
			
			overflowX: null );
        }
		
		
        /// <summary>
        /// Value for the game-style row. Its default is (442, 296), 20 above its fixed caption at y
        /// 316 and 11 right of the usual value column.
        /// </summary>
        public static void CreateGameStyleSubValue(string text, IInstance parent, Point? position = null)
        {
            var playerOneName = Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
			name: "GameStyleValue", 

			text: text , 
			
			style: Styles.EventSubValue , 
			
			font: null , 
			
			rotation: null , 
			
			parent: parent , 
			
			position: position ?? new SPoint( 442, 296 ) , 
			
			zindex: 3f + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue( 0.1f ) , 
			
			width: null , 
			
			textAnchor: null , 
			
			alignment: TextAlignment2.Left , 
			
			overflowX: null );
        }


        /// <summary>
        /// Caption for the session-details row at (230, 285) by default.
        /// </summary>
        public static Dalvitro.Unity.TTT.UI.Widgets.Label CreateSessionDetailsSubLabel(string text, IInstance parent, Point? position = null)
        {
			return Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
			name: "SessionDetails", 

			text: text , 
			
			style: Styles.EventSubLabel , 
			
			font: null , 
			
			rotation: null , 
			
			parent: parent , 
			
			position: position ?? new SPoint( 230, 285 ) , 
			
			zindex: 3f + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue( 0.1f ) , 
			
			width: null , 
			
			textAnchor: null , 
			
			alignment: TextAlignment2.Left , 
			
			overflowX: null );
        }
		
        /// <summary>
        /// The only method here that passes a leading argument (0.8f). Its default y of 265 sits 20
        /// above its caption's 285.
        /// </summary>
        public static void CreateSessionDetailsSubValue(string text, IInstance parent, Point? position = null)
        {
            var playerOneName = Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
			name: "SessionDetailsValue", 

			text: text , 
			
			style: Styles.EventSubValue , 
			
			font: null , 
			
			rotation: null , 
			
			parent: parent , 
			
			position: position ?? new SPoint( 431, 265 ) , 
			
			leading: 0.8f , 
			
			zindex: 3f + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue( 0.1f ) , 
			
			width: null , 
			
			textAnchor: null , 
			
			alignment: TextAlignment2.Left , 
			
			overflowX: null );
        }





        /// <summary>
        /// Title of the screen in the event-title style. Its default (228, 164) is the topmost of
        /// all defaults in this class.
        /// </summary>
        public static void CreateEventTitle(string text, IInstance parent, Point? position = null)
        {
            var playerOneName = Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
			name: "EventTitle", 

			text: text , 
			
			style: Styles.EventTitle , 
			
			font: null , 
			
			rotation: null , 
			
			parent: parent , 
			
			position: position ?? new SPoint( 228, 164 ) , 
			
			zindex: 3f + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue( 0.1f ) , 
			
			width: null , 
			
			textAnchor: null , 
			
			alignment: TextAlignment2.Left , 
			
			overflowX: null );
        }

        
		 /// <summary>
		 /// Subtitle in the main-label style at (231, 216) by default. It is the widest label here
		 /// at (SX)615 and requests hidden horizontal overflow.
		 /// </summary>
		 public static void CreateSubTitle(string text, IInstance parent, Point? position = null)
        {
            var playerOneName = Dalvitro.Unity.TTT.UI.Widgets.Label.Create(
			name: "SubTitle", 

			text: text , 
			
			style: Styles.EventMainLabel , 
			
			font: null , 
			
			rotation: null , 
			
			parent: parent , 
			
			position: position ?? new SPoint( 231, 216 ) , 
			
			zindex: 3f + Dalvitro.Unity.TTT.UI.Widgets.Label.AddZIndexDebugValue( 0.1f ) , 
			
			width: (SX)615 , 
			
			textAnchor: null , 
			
			alignment: TextAlignment2.Left , 
			
			overflowX: TextOverflowX.Hidden );
        }
    }

}
