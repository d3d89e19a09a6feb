/*
 * Builds the state of an item-use confirmation screen from one item and three inventories. The
 * constructor merges the item into the player's and the target's tile lists and sorts each list,
 * along with the item's IB counts, highest first. It keeps the first UJ.CB(6, count) entries,
 * finds where the item lands in each list and wraps each list in an AButtonList. The layout
 * (button set, header, info box) comes from CreateScreen, which reads only inventoryType.
 * SetInventoryType reruns it when the type changes and reports that through NeedsUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.TTT.Multiplayer;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ItemUseConfirmationScreen
    {
        #region Fields
        private VCF inventoryType;
        private string screenTitle;
        private List<DNB> myInventory;
        private AButtonList inventoryButtonList;
        private List<DNB> targetInventory;
        private AButtonList targetInventoryButtonList;
        private List<int> targetEvidenceInventory;
        private AButtonList targetEvidenceButtonList;
        private bool updateScreen;
        private OH buttonSet;
        private OH header;
        private OH infoBox;
        #endregion

        public ItemUseConfirmationScreen(string title, DNB myItem, ICollection<DNB> myInventory,
            ICollection<DNB> targetInventory, bool findBodyAvailable)
        {
            // CreateInventory adds myItem to the passed collection itself, so both caller
            // collections grow by one item; a read-only collection such as an array throws
            // NotSupportedException.
            MyInventory = CreateInventory(myItem, myInventory);
            TargetInventory = CreateInventory(myItem, targetInventory);
            EvidenceInventory = CreateInventory(myItem.IB);

            // Gives -1 when no kept count equals myItem.HB, which leaves the evidence button list
            // disabled.
            var myInventoryIndex = EvidenceInventory.FindIndex(it => it == myItem.HB);
            // Finds the first tile equal on both GB and FB. myItem was added before sorting, so
            // the index is -1 only if the kept range cut it off.
            var myTileInventoryIndex = MyInventory.FindIndex(it => it.GB == myItem.GB && it.FB == myItem.FB);
            var targetTileInventoryIndex = TargetInventory.FindIndex(it => it.GB == myItem.GB && it.FB == myItem.FB);
            Title = title;

            // VCF.AB has no case of its own, so CreateScreen takes the default layout.
            inventoryType = VCF.AB;
            CreateScreen();

            EvidenceButtons = new AButtonList(myInventoryIndex, EvidenceInventory, findBodyAvailable);
            MyInventoryButtons = new AButtonList(myTileInventoryIndex, MyInventory);
            TargetInventoryButtons = new AButtonList(targetTileInventoryIndex, TargetInventory);
        }

        private static List<int> CreateInventory(ICollection<int> inventory)
        {
            // OrderByDescending is stable, so equal counts keep their input order.
            var sortedInventory =
                inventory.OrderByDescending(i => i).ToList();
            // UJ.CB(6, inventory.Count) must fall in 0 to Count, or GetRange throws.
            return sortedInventory.GetRange(0, UJ.CB(6, inventory.Count));
        }

        private static List<DNB> CreateInventory(DNB i, ICollection<DNB> inventory)
        {
            inventory.Add(i);
            var sortedInventory = inventory.OrderByDescending(tile => tile.GB).ToList();
            return sortedInventory.GetRange(0, UJ.CB(6, inventory.Count));
        }

        #region Properties
        public string Title
        {
            get { return screenTitle; }
            private set { screenTitle = value; }
        }

        public List<DNB> MyInventory
        {
            get { return myInventory; }
            private set { myInventory = value; }
        }

        public AButtonList MyInventoryButtons
        {
            get { return inventoryButtonList; }
            private set { inventoryButtonList = value; }
        }

        public OH ButtonSet
        {
            get { return buttonSet; }
            private set { buttonSet = value; }
        }

        public AButtonList TargetInventoryButtons
        {
            get { return targetInventoryButtonList; }
            private set { targetInventoryButtonList = value; }
        }

        public List<DNB> TargetInventory
        {
            get { return targetInventory; }
            private set { targetInventory = value; }
        }

        public OH Header
        {
            get { return header; }
            private set { header = value; }
        }

        public OH InfoBox
        {
            get { return infoBox; }
            private set { infoBox = value; }
        }

        public AButtonList EvidenceButtons
        {
            get { return targetEvidenceButtonList; }
            private set { targetEvidenceButtonList = value; }
        }

        public List<int> EvidenceInventory
        {
            get { return targetEvidenceInventory; }
            private set { targetEvidenceInventory = value; }
        }

        public bool NeedsUpdate
        {
            get { return updateScreen; }
            private set { updateScreen = value; }
        }

        public void SetInventoryType(VCF index)
        {
            // A repeat call with the same type clears NeedsUpdate, so the flag reflects only the
            // latest call.
            if (inventoryType == index)
            {
                NeedsUpdate = false;
                return;
            }

            inventoryType = index;
            CreateScreen();
            NeedsUpdate = true;
        }

        private void CreateScreen()
        {
            // VCF.BB and VCF.CB share the SUE.FB info box and differ in header and button set;
            // every other type, VCF.AB included, uses SUE.EB, SUE.BB and SUE.DB.
            switch (inventoryType)
            {
                case VCF.BB:
                    ButtonSet = SUE.AB;
                    InfoBox = SUE.FB;
                    Header = SUE.DB;
                    break;
                case VCF.CB:
                    Header = SUE.CB;
                    ButtonSet = SUE.BB;
                    InfoBox = SUE.FB;
                    break;
                default:
                    InfoBox = SUE.EB;
                    ButtonSet = SUE.BB;
                    Header = SUE.DB;
                    break;
            }
        }
        #endregion
    }
}
