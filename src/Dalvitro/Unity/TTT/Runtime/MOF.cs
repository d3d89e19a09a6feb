/*
 * Holds the skin-picker data: a fixed-order list of catalog skins, the grid size, a 1-based
 * current page, the current skin, and an offer value and text passed through to the view. A page
 * is a window of columns*rows consecutive list indices. TB moves between pages, PB returns the
 * indices of the current page, and RB and SB give the arrow icon and the page counter.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity.TTT.Multiplayer;
    using System;
    using System.Collections.Generic;
    using Lanrimex.Core;

    public sealed class MOF
    {
        /// <summary>
        /// Set once as ceil(skinCount / (columns*rows)); 37 or 38 skins on a 6x4 grid give 2.
        /// </summary>
        private readonly double pageCount;
        private int page;
        private int offerValue;
        private List<OSF> skins;
        private int columns;
        private string offerText;
        private int rows;
        private OSF currentSkin;
        private QUF config;

        public MOF(FIB catalog, ushort currentSkinId, string offerText, int offerValue, QUF config)
        {
            this.SetSkins(new List<OSF>());
            // The list follows this fixed order, not catalog order, so list index and catalog id
            // differ: list index 1 holds catalog entry 9.
            this.AddSkin(catalog.get_HB(0));
            this.AddSkin(catalog.get_HB(9));
            this.AddSkin(catalog.get_HB(0x22));
            this.AddSkin(catalog.get_HB(0x24));
            this.AddSkin(catalog.get_HB(0x23));
            this.AddSkin(catalog.get_HB(0x1b));
            this.AddSkin(catalog.get_HB(0x10));
            this.AddSkin(catalog.get_HB(2));
            this.AddSkin(catalog.get_HB(13));
            this.AddSkin(catalog.get_HB(11));
            this.AddSkin(catalog.get_HB(0x20));
            this.AddSkin(catalog.get_HB(0x1c));
            this.AddSkin(catalog.get_HB(0x13));
            this.AddSkin(catalog.get_HB(0x21));
            this.AddSkin(catalog.get_HB(14));
            this.AddSkin(catalog.get_HB(0x18));
            this.AddSkin(catalog.get_HB(15));
            this.AddSkin(catalog.get_HB(0x1a));
            this.AddSkin(catalog.get_HB(0x1d));
            this.AddSkin(catalog.get_HB(5));
            this.AddSkin(catalog.get_HB(4));
            this.AddSkin(catalog.get_HB(0x19));
            this.AddSkin(catalog.get_HB(8));
            this.AddSkin(catalog.get_HB(0x1f));
            this.AddSkin(catalog.get_HB(0x11));
            this.AddSkin(catalog.get_HB(12));
            this.AddSkin(catalog.get_HB(0x12));
            this.AddSkin(catalog.get_HB(0x17));
            this.AddSkin(catalog.get_HB(1));
            this.AddSkin(catalog.get_HB(20));
            this.AddSkin(catalog.get_HB(0x16));
            this.AddSkin(catalog.get_HB(6));
            this.AddSkin(catalog.get_HB(3));
            this.AddSkin(catalog.get_HB(0x15));
            this.AddSkin(catalog.get_HB(30));
            this.AddSkin(catalog.get_HB(7));
            this.AddSkin(catalog.get_HB(10));
            EIB extraEntry = catalog.get_HB(0x25);
            // Entry 0x25 is appended only when its NB equals EIB.DIB.BB, giving 37 or 38 skins.
            if (extraEntry.NB == EIB.DIB.BB)
            {
                this.AddSkin(extraEntry);
            }
            this.SetOfferValue(offerValue);
            this.SetOfferText(offerText);
            EIB currentEntry = catalog.get_HB(currentSkinId);
            this.SetConfig(config);
            // Columns and rows are set before pageCount is computed, which divides by their
            // product.
            this.SetColumns(6);
            this.SetRows(4);
            int skinCount = this.get_KB().Count;
            this.page = 1;
            this.pageCount = Math.Ceiling((double) ((float) (((float) skinCount) / ((float) (this.get_LB() * this.get_NB())))));
            // Built fresh from the catalog id rather than taken from the list, so it is a separate
            // instance; LOF compares skins by IB.
            this.SetCurrentSkin(new OSF(currentEntry.IB, currentEntry));
            // The result is discarded here; PB rebuilds the list on every call.
            this.BuildPageIndices();
        }

        public IList<ushort> PB()
        {
            return this.BuildPageIndices();
        }

        public OH RB()
        {
            // Returns MUE.DB on the last page and MUE.JB otherwise.
            if (this.page >= this.pageCount)
            {
                return MUE.DB;
            }
            return MUE.JB;
        }

        public string SB()
        {
            return XJ.BB("{0}/{1}", new object[] { this.page, this.pageCount });
        }

        public void TB()
        {
            // From the last page this steps back one rather than wrapping. With 2 pages it toggles
            // between 1 and 2; with 3 it runs 1, 2, 3, 2, 3.
            if (this.page < this.pageCount)
            {
                this.page++;
            }
            else
            {
                this.page--;
            }
        }

        private void AddSkin(EIB entry)
        {
            OSF item = new OSF(entry.IB, entry);
            this.get_KB().Add(item);
        }

        private List<ushort> BuildPageIndices()
        {
            // The first index of the page: page 2 of a 6x4 grid yields 24..47, even when that runs
            // past the end of the skin list.
            int index = (this.page - 1) * (this.get_LB() * this.get_NB());
            List<ushort> list = new List<ushort>();
            for (int i = 0; i < this.get_NB(); i++)
            {
                for (int j = 0; j < this.get_LB(); j++)
                {
                    index++;
                    // index is incremented first, so index - 1 is the value added.
                    list.Add((ushort) (index - 1));
                }
            }
            return list;
        }

        public int get_JB()
        {
            return this.offerValue;
        }

        private void SetOfferValue(int value)
        {
            this.offerValue = value;
        }

        public List<OSF> get_KB()
        {
            return this.skins;
        }

        private void SetSkins(List<OSF> value)
        {
            this.skins = value;
        }

        public int get_LB()
        {
            return this.columns;
        }

        private void SetColumns(int value)
        {
            this.columns = value;
        }

        public string get_MB()
        {
            return this.offerText;
        }

        private void SetOfferText(string value)
        {
            this.offerText = value;
        }

        public int get_NB()
        {
            return this.rows;
        }

        private void SetRows(int value)
        {
            this.rows = value;
        }

        public OSF get_OB()
        {
            return this.currentSkin;
        }

        private void SetCurrentSkin(OSF value)
        {
            this.currentSkin = value;
        }

        public QUF get_QB()
        {
            return this.config;
        }

        private void SetConfig(QUF value)
        {
            this.config = value;
        }
    }
}
