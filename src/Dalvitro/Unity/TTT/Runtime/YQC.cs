/*
 * Supplies list items for FTC.ETC entries, creating, reusing or replacing the BE at each index on
 * demand. The first EB call runs CRC.PB once with the shared material.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class YQC : GE {
        private readonly IList<FTC.ETC> items;
        private readonly Material material;

        private Boolean initialized;

        public YQC(IList<FTC.ETC> source, Material itemMaterial) {
            items = source;
            material = itemMaterial;
            initialized = false;
            // FB is fixed here, so later changes to the source length do not show.
            FB = source.Count;
        }

        private static CRC CreateItem(Int32 index, FTC.ETC data) {
            var item = new CRC(BM.GB);
            item.QB(index, data);
            return item;
        }

        public Int32 FB { get; private set; }

        /// <summary>
        /// A null slot gets a new CRC, and a slot already at this index is kept. A slot whose type
        /// equals data.FB is refilled through data.LB; any other slot is disposed and replaced.
        /// </summary>
        public void EB(Int32 index, AE context, ref BE item) {
            if (!initialized) {
                Initialize(context);
            }
            var data = items[index];
            if (item == null) {
                item = CreateItem(index, data);
                return;
            }
            if (item.JB == index) {
                return;
            }
            if (item.GetType() == data.FB) {
                data.LB(index, item);
                return;
            }
            item.Dispose();
            item = CreateItem(index, data);
        }

        private void Initialize(AE context) {
            CRC.PB(context, material);
            initialized = true;
        }
    }
}
