/*
 * Keeps the fixed catalogue of bat skins and keeps it in step with in-app store events. Each skin
 * has an id, a data key, two identifier strings, a lucky-dip weight and a starting state. Each
 * entry's array position equals its id, which the indexer and the id constants rely on. The
 * constructor subscribes to price and purchase events using a token that Dispose releases, and
 * each handler finds the matching skin by StoreId and updates it in place.
 */
using System;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Data;

namespace Dalvitro.Unity.TTT.Models.Repositories
{
    public class BatSkinRepo : IBatSkinRepo, IDisposable
    {
        /// <summary>
        /// Id of the entry at index 0, which is also what the indexer falls back to.
        /// </summary>
        public const int NoSkin = 0;
        /// <summary>
        /// Id of the gifted entry at index 9.
        /// </summary>
        public const int WiffWaff = 9;
        /// <summary>
        /// Excluded by id from the lucky-dip fallback pick; its entry starts Locked with weight 0.
        /// </summary>
        public const int LanrimexChamp = 37;

        /// <summary>
        /// Any id past the last index returns the entry at index 0 instead of throwing: with 38
        /// entries, id 37 returns its own skin and id 40 returns index 0.
        /// </summary>
        public BatSkin this[ushort id]
        {
            get
            {
                return id > this.data.Length - 1 ? this.data[0] : this.data[id];
            }
        }

        /// <summary>
        /// Set once in the constructor to the table length, 38.
        /// </summary>
        public int Count { get; private set; }

        /// <summary>
        /// Index equals skin id for every entry, so lookups by id stay correct only while entries
        /// keep this order.
        /// </summary>
        private readonly BatSkin[] data;
        /// <summary>
        /// Passed to each event subscription and disposed in Dispose.
        /// </summary>
        private readonly ActionsToken disposeToken;

        public BatSkinRepo(IDataStore store)
        {
            this.disposeToken = new ActionsToken();
            // Weight feeds the lucky-dip draw, which considers only skins whose State is Locked at
            // that moment. Skins whose State is Gifted are excluded from both lucky-dip paths.
            this.data = new[]
            {
                new BatSkin(0, "BatSkinData.NoSkin",  "TTT_BS_000", "ttt_bs_000", store, weight: 0, state: BatSkin.States.Gifted),
                new BatSkin(1, "BatSkinData.Brofist",  "TTT_BS_001", "ttt_bs_001", store, weight: 2, state: BatSkin.States.Locked),
                new BatSkin(2, "BatSkinData.OldGlory",  "TTT_BS_002", "ttt_bs_002", store, weight: 1, state: BatSkin.States.Locked),
                new BatSkin(3, "BatSkinData.Shazzam",  "TTT_BS_003", "ttt_bs_003", store, weight: 9, state: BatSkin.States.Locked),
                new BatSkin(4, "BatSkinData.PugLife",  "TTT_BS_004", "ttt_bs_004", store, weight: 4, state: BatSkin.States.Locked),
                new BatSkin(5, "BatSkinData.CapNCorellis",  "TTT_BS_005", "ttt_bs_005", store, weight: 10, state: BatSkin.States.Locked),
                new BatSkin(6, "BatSkinData.BackOfTheNet",  "TTT_BS_006", "ttt_bs_006", store, weight: 8, state: BatSkin.States.Locked),
                new BatSkin(7, "BatSkinData.WhoDatNinja",  "TTT_BS_007", "ttt_bs_007", store, weight: 4, state: BatSkin.States.Locked),
                new BatSkin(8, "BatSkinData.BlameTheController",  "TTT_BS_008", "ttt_bs_008", store, weight: 6, state: BatSkin.States.Locked),
                new BatSkin(WiffWaff, "BatSkinData.WiffWaff",  "TTT_BS_009", "ttt_bs_009", store, weight: 0, state: BatSkin.States.Gifted),
                new BatSkin(10, "BatSkinData.TonyLeMesmer",  "TTT_BS_010", "ttt_bs_010", store, weight: 6, state: BatSkin.States.Locked),
                new BatSkin(11, "BatSkinData.FiveStars",  "TTT_BS_011", "ttt_bs_011", store, weight: 9, state: BatSkin.States.Locked),
                new BatSkin(12, "BatSkinData.CansOfPower",  "TTT_BS_012", "ttt_bs_012", store, weight: 8, state: BatSkin.States.Locked),
                new BatSkin(13, "BatSkinData.TheUnion",  "TTT_BS_013", "ttt_bs_013", store, weight: 2, state: BatSkin.States.Locked),
                new BatSkin(14, "BatSkinData.SkullFace",  "TTT_BS_014", "ttt_bs_014", store, weight: 1, state: BatSkin.States.Locked),
                new BatSkin(15, "BatSkinData.StarPower",  "TTT_BS_015", "ttt_bs_015", store, weight: 5, state: BatSkin.States.Locked),
                new BatSkin(16, "BatSkinData.LeCoqGaulois",  "TTT_BS_016", "ttt_bs_016", store, weight: 7, state: BatSkin.States.Locked),
                new BatSkin(17, "BatSkinData.WebDeveloper",  "TTT_BS_017", "ttt_bs_017", store, weight: 9, state: BatSkin.States.Locked),
                new BatSkin(18, "BatSkinData.DoubleRainbow",  "TTT_BS_018", "ttt_bs_018", store, weight: 6, state: BatSkin.States.Locked),
                new BatSkin(19, "BatSkinData.Bundesadler",  "TTT_BS_019", "ttt_bs_019", store, weight: 1, state: BatSkin.States.Locked),
                new BatSkin(20, "BatSkinData.LuchaLibre",  "TTT_BS_020", "ttt_bs_020", store, weight: 5, state: BatSkin.States.Locked),
                new BatSkin(21, "BatSkinData.GrumpyBat",  "TTT_BS_021", "ttt_bs_021", store, weight: 3, state: BatSkin.States.Locked),
                new BatSkin(22, "BatSkinData.TargetThis",  "TTT_BS_022", "ttt_bs_022", store, weight: 7, state: BatSkin.States.Locked),
                new BatSkin(23, "BatSkinData.RocketRacket",  "TTT_BS_023", "ttt_bs_023", store, weight: 10, state: BatSkin.States.Locked),
                new BatSkin(24, "BatSkinData.Lollipoplicious",  "TTT_BS_024", "ttt_bs_024", store, weight: 3, state: BatSkin.States.Locked),
                new BatSkin(25, "BatSkinData.NeedABiggerBat",  "TTT_BS_025", "ttt_bs_025", store, weight: 2, state: BatSkin.States.Locked),
                new BatSkin(26, "BatSkinData.Burn",  "TTT_BS_026", "ttt_bs_026", store, weight: 4, state: BatSkin.States.Locked),
                new BatSkin(27, "BatSkinData.TheBoxer",  "TTT_BS_027", "ttt_bs_027", store, weight: 7, state: BatSkin.States.Locked),
                new BatSkin(28, "BatSkinData.OhCanada",  "TTT_BS_028", "ttt_bs_028", store, weight: 3, state: BatSkin.States.Locked),
                new BatSkin(29, "BatSkinData.EvilKnight",  "TTT_BS_029", "ttt_bs_029", store, weight: 2, state: BatSkin.States.Locked),
                new BatSkin(30, "BatSkinData.IceCream",  "TTT_BS_030", "ttt_bs_030", store, weight: 6, state: BatSkin.States.Locked),
                new BatSkin(31, "BatSkinData.SantaBat",  "TTT_BS_031", "ttt_bs_031", store, weight: 1, state: BatSkin.States.Gifted),
                new BatSkin(32, "BatSkinData.Auriverde",  "TTT_BS_032", "ttt_bs_032", store, weight: 3, state: BatSkin.States.Locked),
                new BatSkin(33, "BatSkinData.AlBayrak",  "TTT_BS_033", "ttt_bs_033", store, weight: 3, state: BatSkin.States.Locked),
                new BatSkin(34, "BatSkinData.Gold",  "TTT_BS_034", "ttt_bs_034", store, weight: 0, state: BatSkin.States.Gifted),
                new BatSkin(35, "BatSkinData.PrettyInPink",  "TTT_BS_035", "ttt_bs_035", store, weight: 0, state: BatSkin.States.Gifted),
                new BatSkin(36, "BatSkinData.TrueBlue",  "TTT_BS_036", "ttt_bs_036", store, weight: 0, state: BatSkin.States.Gifted),
                new BatSkin(LanrimexChamp, "BatSkinData.LanrimexChamp",  "TTT_BS_037", "ttt_bs_037", store, weight: 0, state: BatSkin.States.Locked)
            };

            // Taken from the array so it stays in step when entries are added.
            this.Count = this.data.Length;

            // Handlers can run as soon as the constructor has finished these calls, and each
            // subscription is tied to disposeToken.
            Context.Eventing.SubscribeToEvent<PricesRetrievedEvent>(this.OnPricesRetrieved, this.disposeToken);
            Context.Eventing.SubscribeToEvent<ProductPurchasedEvent>(this.OnProductPurchased, this.disposeToken);
            Context.Eventing.SubscribeToEvent<ProductPurchaseRestoredEvent>(this.OnProductPurchaseRestored, this.disposeToken);
        }

        public void Dispose()
        {
            // Releases the token that the three subscriptions were registered with.
            this.disposeToken.Dispose();
        }

        public BatSkin[] GetAll()
        {
            // Array.Clone makes a shallow copy, so callers can filter or reorder the returned
            // array without touching the repo's own array.
            return (BatSkin[])this.data.Clone();
        }

        private void OnPricesRetrieved(PricesRetrievedEvent e)
        {
            M.Log("BatSkinRepo.OnPricesRetrieved  " + e.Iaps.Count);
            // For each retrieved product, the first skin whose StoreId matches gets the price and
            // currency code; products that match no skin are ignored.
            foreach (var iap in e.Iaps)
            {
                foreach (var skin in this.data)
                {
                    if (skin.StoreId != iap.StoredId) continue;
                    skin.SetPrice(iap.Price, iap.CcyCode);
                    // Stops at the first match, so if two skins shared a StoreId only the earlier
                    // one would be priced.
                    break;
                }
            }
        }

        private void OnProductPurchased(ProductPurchasedEvent e)
        {
            // Calls Purchase on the first skin whose StoreId matches, then returns; an unknown
            // StoreId changes nothing.
            foreach (var skin in this.data)
            {
                if (skin.StoreId != e.StoreId) continue;

                skin.Purchase();
                return;
            }
        }

        private void OnProductPurchaseRestored(ProductPurchaseRestoredEvent e)
        {
            // A restored purchase takes the same path as a new one and calls Purchase on the
            // matching skin.
            foreach (var skin in this.data)
            {
                if (skin.StoreId != e.StoreId) continue;

                skin.Purchase();
                return;
            }
        }
    }
}
