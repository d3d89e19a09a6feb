/*
 * Session-critical command carrying exactly five Point positions, with code 46 and Ttl 4000. Both
 * constructors build a five-element array. Serialising, parsing and ToString all walk indexes 0 to
 * 4 in that same order.
 */
using Dalvitro.Unity.Extensions;
using Point = Dalvitro.Unity.Point;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Commands
{
    public class GlassTableUpdateTargetsCommand : Command, ISessionCritical
    {
        public Point[] Positions { get; private set; }

        #region construction

        public GlassTableUpdateTargetsCommand(Point pos0, Point pos1, Point pos2, Point pos3, Point pos4)
        {
            Positions = new[] {
                pos0,
                pos1,
                pos2,
                pos3,
                pos4
            };
        }

        public GlassTableUpdateTargetsCommand(byte[] bytes)
        {
            var d = new Deserialiser(bytes);
            // The five points are read in the order OnSerialise writes Positions[0] to
            // Positions[4].
            Positions = new[] {
                d.GetPoint(),
                d.GetPoint(),
                d.GetPoint(),
                d.GetPoint(),
                d.GetPoint()
            };
        }
        #endregion

        #region Overrides of Command

        public const byte IntroducingCode = Codes.GlassTableTargetsMessage;
        public override byte Code
        {
            get { return 46; }
        }

        public override string ToString()
        {
            // Placeholders {0} to {4} receive Positions[0] to Positions[4], giving one indented
            // line per position under the header.
            return "GlassTableTargetsMessage:\r\n    Pos[0]: {0}\r\n    Pos[1]: {1}\r\n    Pos[2]: {2}\r\n    Pos[3]: {3}\r\n    Pos[4]: {4}".Fill(Positions[0], Positions[1], Positions[2], Positions[3], Positions[4]);
        }

        protected override byte[] OnSerialise()
        {
            // Positions has a private setter and only the constructors fill it, always with five
            // elements, so these fixed indexes stay in range.
            return Serialiser.Add(Positions[0]).Add(Positions[1]).Add(Positions[2]).Add(Positions[3]).Add(Positions[4]);
        }


        protected override int? Ttl
        {
            get { return 4000; }
        }

        #endregion
    }
}
