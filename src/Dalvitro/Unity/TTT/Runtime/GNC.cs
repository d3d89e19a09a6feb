/*
 * Drives a bat selector. It owns a JOC built from a player id and an unlock table, forwards show,
 * open and close requests to it, and turns its rotation into bat indices spaced 40 degrees apart.
 * Input comes from a UTC created in Reset, whose rotate, choose and interrupt notifications update
 * the selected index and raise BatChanged or BatChosen. Both events start on static no-op
 * handlers, so they can be raised without a null check.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GNC : IDisposable
    {
        #region ---------- CONSTRUCTORS ----------

        public GNC(QD forePlayID, bool[] isBatSkinUnlocked)
        {
            if (defaultBatChanged == null)
            {
                defaultBatChanged = new Action<int>(IgnoreBatChanged);
            }

            batChanged = defaultBatChanged;

            if (defaultBatChosen == null)
            {
                defaultBatChosen = new Action(IgnoreBatChosen);
            }

            batChosen = defaultBatChosen;

            selector
                = new JOC(forePlayID, isBatSkinUnlocked);
        }
        #endregion

        #region ---------- FIELDS ----------
        #region Action

        private Action<int> batChanged;

        private Action batChosen;

        private static Action<int> defaultBatChanged;

        private static Action defaultBatChosen;
        #endregion

        #region bool

        private bool isOpen;

        private bool isInterrupted;
        #endregion

        #region int

        private int selectedIndex;
        #endregion

        #region object

        private readonly JOC selector;
        #endregion

        #region UTC

        private UTC input;
        #endregion
        #endregion

        #region ---------- EVENTS ----------

        public event Action<int> BatChanged
        {
            add { batChanged += value; }
            remove { batChanged -= value; }
        }

        public event Action BatChosen
        {
            add { batChosen += value; }
            remove { batChosen -= value; }
        }
        #endregion

        #region ---------- PUBLIC METHODS ----------

        /// <summary>
        /// Opens first only when not already open, so repeated Show calls do not repeat the RB
        /// call.
        /// </summary>
        public void Show(Action onShown)
        {
            if (!isOpen)
            {
                Open();
            }

            selector.PB(onShown);
        }

        public void Open()
        {
            isOpen = true;

            selector.RB();
        }
        #endregion

        #region ---------- IDISPOSABLE ----------

        public void Dispose()
        {
            UJ.AB(selector);

            UJ.AB(input);
        }
        #endregion

        #region ---------- PRIVATE METHODS ----------

        /// <summary>
        /// Spins from an angle about half the bat count away to the target bat's angle. With a
        /// count of 9 and batIndex 7, the sum is 7 + 9 / 2 (integer division, 4) = 11, which
        /// exceeds 9 and wraps to 2, so the spin goes from 80 to 280 degrees. A sum equal to the
        /// count is not wrapped.
        /// </summary>
        public void SpinTo(int batIndex)
        {
            #region Locals
            int p_maxSkins, p_failSkin;

            //---------- SKIN ----------

            p_maxSkins = CNC.BatsCount;

            p_failSkin = batIndex + p_maxSkins / 2;

            if (p_failSkin > p_maxSkins)
            {
                p_failSkin -= p_maxSkins;
            }
            #endregion

            // When the callback runs, it raises BatChanged for the requested index unless
            // OnInterrupted has set the interrupt flag by then.
            selector.TB(ToAngle(p_failSkin), ToAngle(batIndex), () =>
            {
                if (isInterrupted)
                {
                    return;
                }

                batChanged(batIndex);
            });

            // The flag is cleared after the spin has been started, so each new spin begins
            // uninterrupted.
            isInterrupted = false;
        }

        public void Close(Action onClosed)
        {
            isOpen = false;

            // Passes the index last set by OnRotated, or 0 if no rotation has been reported.
            selector.QB(selectedIndex, onClosed);
        }

        /// <summary>
        /// Subscribe must run here before rotations or choices can reach this object, since input
        /// stays null until then.
        /// </summary>
        public void Reset(QD forePlayID)
        {
            selector.SB();

            Subscribe(forePlayID);
        }

        private void Subscribe(QD forePlayID)
        {
            input = new UTC(selector.OB, forePlayID);

            input.TB += OnInterrupted;

            input.SB += OnChosen;

            input.RB += OnRotated;
        }

        /// <summary>
        /// Wraps the angle into the range 0 to 360, then maps each 40 degree band to an index. For
        /// example, -50 becomes 310 and gives 7, 400 becomes 40 and gives 1, and 39 gives 0.
        /// Exactly 360 maps to 0 rather than 9.
        /// </summary>
        private static int ToBatIndex(int i)
        {
            for (; i < 0; i += 360)
            {
            }

            for (; i > 360; i -= 360)
            {
            }

            if (i == 0 || i == 360)
            {
                return 0;
            }

            return i / 40;
        }

        private static float ToAngle(int i)
        {
            return i * 40;
        }

        private static void IgnoreBatChanged(int i)
        {
        }

        private static void IgnoreBatChosen()
        {
        }

        private void OnInterrupted()
        {
            isInterrupted = true;
        }

        private void OnChosen()
        {
            batChosen();
        }
        #endregion

        #region ---------- PRIVATE EVENTS ----------

        /// <summary>
        /// Stores the index so a later Close passes it on, then raises BatChanged with it.
        /// </summary>
        private void OnRotated(int angle)
        {
            selectedIndex = ToBatIndex(angle);

            batChanged(selectedIndex);
        }
        #endregion
    }
}
