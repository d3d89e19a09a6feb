/*
 * Exposes JWF properties that construct a new JWF on every read, and the class stores no fields.
 * AB reads an NGC member; every other property passes a string literal instead. Only the
 * literal-backed properties carry [RZE], and that split holds across this namespace: each member
 * that hands JWF a literal is marked with it.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    public sealed class BYF : VZE
    {
        public BYF()
        {
        }

        /// <summary>
        /// AB alone reads NGC.NC, so a change to that NGC member shows up here without editing this
        /// class.
        /// </summary>
        public JWF AB => new JWF(NGC.NC);

        /// <summary>
        /// From here to LC, each property's text is the quoted literal as written. Editing a string
        /// changes the JWF value directly. The [RZE] mark stays on each of these, matching the
        /// other literal-built members.
        /// </summary>
        [RZE]
        public JWF BB => new JWF("Brofist");

        [RZE]
        public JWF CB => new JWF("Old Glory");

        [RZE]
        public JWF DB => new JWF("Shazzam");

        [RZE]
        public JWF EB => new JWF("Pug Life");

        [RZE]
        public JWF FB => new JWF("Cap'n Corelli's");

        [RZE]
        public JWF GB => new JWF("Back Of The Net");

        [RZE]
        public JWF HB => new JWF("Who Dat Ninja");

        [RZE]
        public JWF IB => new JWF("Blame The Controller");

        [RZE]
        public JWF JB => new JWF("Wiff Waff");

        [RZE]
        public JWF KB => new JWF("Tony Le Mesmer");

        [RZE]
        public JWF LB => new JWF("Five Stars");

        [RZE]
        public JWF MB => new JWF("Cans Of Power");

        [RZE]
        public JWF NB => new JWF("The Union");

        [RZE]
        public JWF OB => new JWF("Skull Face");

        [RZE]
        public JWF PB => new JWF("Star Power");

        [RZE]
        public JWF QB => new JWF("Le Coq Gaulois");

        [RZE]
        public JWF RB => new JWF("Web Developer");

        [RZE]
        public JWF SB => new JWF("Double Rainbow");

        [RZE]
        public JWF TB => new JWF("Bundesadler");

        [RZE]
        public JWF UB => new JWF("Lucha Libre");

        [RZE]
        public JWF VB => new JWF("Grumpy Bat");

        [RZE]
        public JWF WB => new JWF("Target This");

        [RZE]
        public JWF XB => new JWF("Rocket Racket");

        [RZE]
        public JWF YB => new JWF("Lollipoplicious");

        [RZE]
        public JWF ZB => new JWF("Need A Bigger Bat");

        [RZE]
        public JWF AC => new JWF("Burn!");

        [RZE]
        public JWF BC => new JWF("The Boxer");

        [RZE]
        public JWF CC => new JWF("Oh Canada");

        [RZE]
        public JWF DC => new JWF("Evil Knight");

        [RZE]
        public JWF EC => new JWF("Ice Cream");

        [RZE]
        public JWF FC => new JWF("Santa Bat");

        [RZE]
        public JWF GC => new JWF("Auriverde");

        [RZE]
        public JWF HC => new JWF("Al Bayrak");

        [RZE]
        public JWF IC => new JWF("Gold!");

        [RZE]
        public JWF JC => new JWF("Pretty In Pink");

        [RZE]
        public JWF KC => new JWF("True Blue");

        [RZE]
        public JWF LC => new JWF("Lanrimex Champ");
    }
}
