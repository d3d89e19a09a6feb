/*
 * Holds one lazily created GameDesign that exposes a JBF and an SBF; the private constructor
 * builds both, and only code inside the class can replace them.
 */
using A;
namespace Dalvitro.Unity.TTT.UI.Design {
public sealed class GameDesign {
private static GameDesign instance;
private JBF primary;
private SBF secondary;
private GameDesign () {
this.Secondary = new SBF ();
this.Primary = new JBF ();
}
private GameDesign (JBF primaryComponent, SBF secondaryComponent) {
this.Secondary = secondaryComponent;
this.Primary = primaryComponent;
}
public static GameDesign Instance {
// The first read creates the instance, and every later read returns that same object.
get { return GameDesign.instance ?? (GameDesign.instance = (new GameDesign ())); }
}
public JBF Primary {
get { return this.primary; }
private set { this.primary = value; }
}
public SBF Secondary {
get { return this.secondary; }
private set { this.secondary = value; }
}
}
}
