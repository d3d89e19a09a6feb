/*
 * Keeps count labels for a column of buttons and the position of the highlighted one. Each
 * constructor formats every inventory count with "N0" into ItemCounts. InitList then turns the
 * list on and places the highlight when the selected index is not -1. The int-based constructor
 * skips InitList when findBodyAvailable is false, which leaves the list off.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AButtonList
    {
        #region Fields
        private readonly IList<string> ItemCounts = new List<string>();
        private Vector3 selectedButtonLocation;
        private bool enable;
        #endregion

        #region Constructors
        public AButtonList(int selectedButton, IEnumerable<int> inventory, bool findBodyAvailable)
        {
            foreach (var i in inventory)
            {
                // "N0" adds group separators and drops decimals in the current culture, so 12345
                // becomes "12,345" under en-US.
                ItemCounts.Add(i.ToString("N0"));
            }

            if (findBodyAvailable)
            {
                InitList(selectedButton);
                return;
            }

            // SelectedButtonLocation keeps its default of Vector3.zero on this path.
            Enabled = false;
        }

        public AButtonList(int selectedButton, IEnumerable<DNB> tileInventory)
        {
            foreach (var i in tileInventory)
            {
                ItemCounts.Add(i.GB.ToString("N0"));
            }

            InitList(selectedButton);
        }
        #endregion

        private static Vector3 CalcSelectedButtonLocation(int selectedButton)
        {
            // Buttons sit 80 units apart on y, so index 2 gives (-2, 158, 0).
            return new Vector3(-2, -2 + selectedButton*80, 0);
        }
        #region Properties
        public Vector3 SelectedButtonLocation
        {
            get { return selectedButtonLocation; }
            private set { selectedButtonLocation = value; }
        }

        public bool Enabled
        {
            get { return enable; }
            private set { enable = value; }
        }

        #endregion

        #region Public Methods
        public string GetLabel(int i)
        {
            return i.ToString();
        }

        public Vector3 GetButtonPosition(int i)
        {
            // The raw y steps by 40 per row before the OG.BB calls, so row 1 starts from 173.
            return new Vector3((float)NG.BB(NG.BB(320f)), (float)OG.BB(OG.BB((float)(133 + i * 40))), 3);
        }

        public string GetItemCount(int i)
        {
            // i must be below the number of counts added in the constructor.
            return ItemCounts[i];
        }

        private void InitList(int selectedButton)
        {
            Enabled = selectedButton > -1;

            // -1 is what FindIndex returns when nothing matched, so no highlight position is
            // computed.
            if (selectedButton == -1)
            {
                //Item was not in my inventory.
                return;
            }

            SelectedButtonLocation = CalcSelectedButtonLocation(selectedButton);
        }
        #endregion
    }
}
