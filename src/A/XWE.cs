/*
 * Builds display data for the change from previous to current. It produces the text, a position, a
 * highlight flag from RZB.EC, a style chosen by that flag, and a color provider.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A {
    public sealed class XWE {
        private Func<XD> colorProvider;
        private QG? position;
        private GEF style;
        private bool highlighted;
        private string text;
        public XWE(uint previous, int current, QCF styles) {
            Func<XD> provider = null;
            // current is an int and previous a uint, so both are widened to long and a negative
            // result is kept: previous 1500 and current 1000 give -500.
            long difference = current - previous;
            JB = difference.ToString("N0");
            // Shifts x left by 5 for each character of the difference written without N0 group
            // separators: 500 has 3 characters, giving x = 285; -500 has 4, giving x = 280.
            GB = UG.CB(new UG((300 - difference.ToString().Length * 5), 228));
            IB = RZB.EC();
            HB = IB ? styles.BB : styles.CB;
            if (provider == null) {
                // The delegate reads IB each time it is invoked, not when it is created.
                provider = delegate {
                    return IB ? XQ.AO.DD : XQ.AO.MB(0.5f, null);
                };
            }
            FB = provider;
        }
 
        public Func<XD> FB {
            get {
                return colorProvider;
            }
            private set {
                colorProvider = value;
            }
        }
        public QG? GB {
            get {
                return position;
            }
            private set {
                position = value;
            }
        }
        public GEF HB {
            get {
                return style;
            }
            private set {
                style = value;
            }
        }
        public bool IB {
            get {
                return highlighted;
            }
            private set {
                highlighted = value;
            }
        }
        public string JB {
            get {
                return text;
            }
            private set {
                text = value;
            }
        }
    }
}
