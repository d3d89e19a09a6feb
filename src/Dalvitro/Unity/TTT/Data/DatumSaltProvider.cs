/*
 * Turns a caller's key into a salt string. The key is hashed, the hash is matched against a fixed
 * table of labels, and a subclass supplies the byte array tied to the matching label.
 * GetForLocalKey and GetForCloudKey both call the private GetAsBytes, which runs the key through
 * the one KeyHasher built in the constructor and dispatches to one of the abstract byte-array
 * members. The cloud form is the decoded bytes alone, and the local form adds whatever GetDeviceId
 * returns. Subclasses supply every salt value and the device id, while the base holds only the
 * hasher and caches nothing, so calls can come in any order.
 */
using Dalvitro.Unity.TTT.Interfaces;
using System.Text;

namespace Dalvitro.Unity.TTT.Data
{
    /// <summary>
    /// Abstract so that the salt bytes and the device id come only from a subclass, which must
    /// override every abstract member declared below; a concrete subclass that leaves one out does
    /// not compile. The two public methods and the protected constructor are the whole non-abstract
    /// surface. A key whose hash matches no label still gets a result rather than an error: an
    /// empty cloud salt, and a local salt that is just the device id.
    /// </summary>
    public abstract class DatumSaltProvider : IDatumSaltProvider
    {
        /// <summary>
        /// Created once per provider instance in the constructor and reused for every lookup. Being
        /// readonly, it stays the same object for the provider's lifetime, so every call hashes
        /// keys the same way. Its Hash output is compared by exact string equality with the case
        /// labels in GetAsBytes. Whatever text Hash produces for a key must therefore match a label
        /// character for character, in the same letter case and length, or the key gets the empty
        /// salt.
        /// </summary>
        private readonly KeyHasher hasher;

        /// <summary>
        /// Protected because only a subclass can instantiate an abstract type. The base constructor
        /// finishes before any subclass constructor body runs, so the hasher is already assigned if
        /// a subclass constructor calls GetForLocalKey or GetForCloudKey. Nothing else is set up
        /// here: the salt table lives in the switch, and the values come from the overrides, which
        /// are called only when a lookup happens.
        /// </summary>
        protected DatumSaltProvider()
        {
            hasher = new KeyHasher();
        }

        /// <summary>
        /// Supplies the text appended to every local salt. It runs on each GetForLocalKey call,
        /// after the key's table bytes have been fetched, and never on GetForCloudKey. Two
        /// providers that differ only here therefore give identical cloud salts but different local
        /// ones. If it returns null, C# string concatenation treats that as an empty string, and
        /// the local salt equals the cloud salt for every key.
        /// </summary>
        protected abstract string GetDeviceId();

        /// <summary>
        /// Returns the salt for a key kept on this device: the key's table bytes decoded as UTF-8,
        /// followed by GetDeviceId(). Example: if the matching member returns the two bytes 0x61
        /// 0x62 and GetDeviceId returns "D1", the result is "abD1", while GetForCloudKey on the
        /// same key gives "ab". For a key with no table entry the decoded part is empty, so the
        /// result is just the device id, for instance "D1".
        /// </summary>
        public string GetForLocalKey(string key)
        {
            // The table lookup runs before GetDeviceId, so the abstract member for this key is
            // always invoked first within a call. Nothing is cached between calls: the key is
            // hashed again and the member is called again on every request, even for the same key
            // twice in a row.
            byte[] salt = GetAsBytes(key);
            // Encoding.UTF8.GetString throws ArgumentNullException if the member returned null, so
            // overrides must return an array, even an empty one. Bytes that are not valid UTF-8
            // decode to replacement characters, so two different arrays can end up as the same
            // salt text. The key's salt comes first and the device id last; swapping the operands
            // would change every local salt.
            return System.Text.Encoding.UTF8.GetString(salt) + GetDeviceId();
        }

        /// <summary>
        /// Returns the salt for a key that is not tied to this device: the same decoded table bytes
        /// as GetForLocalKey, with nothing appended. The result depends only on the key and on the
        /// bytes the subclass returns, never on GetDeviceId. An unmatched key yields the empty
        /// string, because GetAsBytes returns a zero-length array and decoding it gives "".
        /// </summary>
        public string GetForCloudKey(string key)
        {
            // Same lookup as the local path; both public methods go through GetAsBytes. As long as
            // the subclass returns the same bytes on both calls, a key's cloud salt is exactly the
            // leading part of its local salt. In the "abD1" example, the cloud salt "ab" is the
            // first two characters.
            byte[] salt = GetAsBytes(key);
            // Decoded with the same encoding as the local path, which keeps the prefix
            // relationship with GetForLocalKey. If the two paths decoded differently, the shared
            // part of the two salts would no longer match for keys whose bytes fall outside plain
            // ASCII.
            return System.Text.Encoding.UTF8.GetString(salt);
        }

        /// <summary>
        /// Turns a key into its raw salt bytes: hash the key, find the case label equal to that
        /// hash, and return what the label's abstract member gives back. Each abstract byte-array
        /// member is called from here and from nowhere else in the base. An unmatched key gets a
        /// new zero-length array rather than null, so both public callers can decode the result
        /// without a null check and get an empty string.
        /// </summary>
        private byte[] GetAsBytes(string key)
        {
            // A C# switch on a string uses ordinal, case-sensitive equality. A hash that differs
            // from a label only in letter case, surrounding whitespace or length therefore falls
            // through to default. If Hash returns null, no case matches and default is taken too.
            // Duplicate case labels would not compile, so each label selects exactly one branch.
            // Where a case sits in the list has no effect on which one matches.
            switch (hasher.Hash(key))
            {
                // Entries for the BatSkin_ members, 000 through 037, thirty-eight cases in all.
                // The labels are compared with the hash of the key, never with the key itself.
                // Adding an entry means hashing the new key with the same KeyHasher, pasting that
                // exact string here as a label, and declaring the matching abstract member in the
                // list below so that every subclass has to supply its bytes.
                case "d25279fe4286d97709be466206e5450ff3d1db70f5cfe4403b723aad35807bfc":
                    return BatSkin_000();
                case "bb8f66be9d79191e26f6435710b7ab30165e7a67c02898e47da0e3ece8ad2640":
                    return BatSkin_001();
                case "2ff0ad3d1122d346f61fb9fa259876ba1976b43ae84b2e4b39162fc4d2c62b5d":
                    return BatSkin_002();
                case "fde13a8eae6771391d2a9e7ec8c85e5f546f1cf2d337af82a1d02d75328e2570":
                    return BatSkin_003();
                case "c5774b02c40a3be4cdd4233b322bbc868d3aaea2c1e8d316cd6c4f5b59821773":
                    return BatSkin_004();
                case "4cfff7ce2447889987eab1bbba0819cabd0c0daca975d8665a00cfc6d505b63b":
                    return BatSkin_005();
                case "8d725c7d5070b73bfd7465b51285500bdec7fc051b8717a9316550ad3be816ae":
                    return BatSkin_006();
                case "1b4dd8c010b32b53aa8fe5b39ec8f1366a2fafd2f3e05bfe8996de61793a2682":
                    return BatSkin_007();
                case "8acc871915ba58759eef291293f4efaf75b00815e014b542e9f3f18c94199e7b":
                    return BatSkin_008();
                case "ddb1f01b123e9a10aeec207209547112ddbc741c1921d896ddb9ca24fff48b65":
                    return BatSkin_009();
                case "f779d8b79816363d6037ad5249ae97ead07b91c23229a861fd1c473b7d3a6a25":
                    return BatSkin_010();
                case "3babcfcbe12b892a96e4f231ee2795f3bea335020ccea580aef2fc0392289e71":
                    return BatSkin_011();
                case "fb1251815779afda732d6174ca920c9e60870f3c1221a206ae340515dd0b3857":
                    return BatSkin_012();
                case "84e9b4128ad34494d65476a3f28ddd5cba30cf18e0a493bbc78a15c3f9679f92":
                    return BatSkin_013();
                case "a46eabbbafc4de90b25471cc472c2e2abdd756fe474d33f14bcd0f0f66965f73":
                    return BatSkin_014();
                case "e05feb9bb1feb1dfd6ad713cec0bac9a6fd02e6a6c8ffe18bb4a8e3c874c3522":
                    return BatSkin_015();
                case "767869e13cb5152e9341de09bfab3c96c5c5a61a3ee3ca81a6f9dbd31b7727b4":
                    return BatSkin_016();
                case "edbe86eb843a2b7d4c6ce64fdda0e669c08b90b490acf912ec3cde19fed0bbac":
                    return BatSkin_017();
                case "72aa0a1cee41944434722d776d95694d74869827338e86cd4c865879c90654a0":
                    return BatSkin_018();
                case "b7750736f1acb2c7bc1c8aafc473e6364336c68d5401a7bd3870785485d36472":
                    return BatSkin_019();
                case "2dcaeb18a91d7fabdeff6658d6ec42a86358722748df591fc46ba77bb1bc4b50":
                    return BatSkin_020();
                case "873740984c04e67b4e0e3d5e1192a84b4606f31a3bfa0c37ae3f31fd0d85aa44":
                    return BatSkin_021();
                case "e71c7df2cc410efad0f4c86973f6d67b0dc6e07f2f0d799644f6ed2f753d06b9":
                    return BatSkin_022();
                case "8c4b301568fe4f7621ba1441422e72097d9225ad6ad9cf49c16eb03dc8e4d508":
                    return BatSkin_023();
                case "806245d02851d0971c81a22e4b9da631edf72c3dba4fbc8305ce0adafb7a9b87":
                    return BatSkin_024();
                case "2a95ee633927e89cd206cf5a9a897c0b8f9a1800b0f8e6eda30ede713339977c":
                    return BatSkin_025();
                case "39a4e56523f3a184c0c0c8c83fe010f3035607e4dc38637e427eae7e67fadafb":
                    return BatSkin_026();
                case "034893aa612883b3eaf03a1e1563a0ecb28eb0f19f02b17efa68b3c5df0f0716":
                    return BatSkin_027();
                case "83e51197d6f7f3da3c64fc23991c5ca46b21d76af4ebb02b30399051babb10e1":
                    return BatSkin_028();
                case "2c2e6d745bd777db1c8b53ada793e07198568d433d1f6b501650c04806aaaed1":
                    return BatSkin_029();
                case "28133a9ade0f6705f80b8085a35d31451b771b7ad0964f8a19fed6a1073586bf":
                    return BatSkin_030();
                case "5f76376dcfb0255834de540289f84a339d23879b9f46c619ea2d8c9ee096f76d":
                    return BatSkin_031();
                case "3aa77422e488999f33781515d85ff74efcf387d9ad89b77eb6cc92dbf0a91df2":
                    return BatSkin_032();
                case "a92bb6778885369c8512a2a124f727f086ce2adebf6f53b88b57aca9a1f24fa3":
                    return BatSkin_033();
                case "9e4dbdada44dfd6b325fdbdc93b351315c7fb2379e0778beec82da9e442692fe":
                    return BatSkin_034();
                case "3498b745af232f99f261654c34820f70f032a92c90405740e8bbb252f88e0b7e":
                    return BatSkin_035();
                case "e74b87af4f57cabaa99cfcfad28bee67182831cffb357bc638be7d153d375dc6":
                    return BatSkin_036();
                case "8a0496815c619f54340606974868c6dd67fe78efa01815b1677c7ff107c8b650":
                    return BatSkin_037();
                // A single entry for BoostAwarderForReturns_ReturnCount. Like every case here, it
                // returns directly from the switch. There is no fall-through between neighbouring
                // entries, so inserting, removing or reordering cases never changes the result for
                // any other key.
                case "99ee001a9f3f58cd539863ab0c5e6c4b5195657ce3373c167e03cbadfbd6e193":
                    return BoostAwarderForReturns_ReturnCount();
                // Career_Bats_00 through Career_Bats_08, nine cases. The number in a member's name
                // plays no part in the lookup. A key reaches Career_Bats_03 only because its hash
                // equals that label, not through any index arithmetic, so no entry can be reached
                // by computing a position from a number.
                case "018f6e13bf486fe2da473c8221585d86d16ea638d90418038c2ea4b5a57f940f":
                    return Career_Bats_00();
                case "29e1538ae389ccaeec5005b87d0e9bc8be0a942ec8cf522dd3fdda7238990f41":
                    return Career_Bats_01();
                case "0ed435113ed0938d046fbf6a38b19904acd2eb0e78ee81906f09b06525b45cbf":
                    return Career_Bats_02();
                case "a0bf40505b70ee783e7bd7b7982fbf8a4ca9077db91cd578e0424cd7f6d38ab2":
                    return Career_Bats_03();
                case "4fd9c99d4b4af3adb42e109d3dd6926884a72759f62b86553757741dfa6cc11f":
                    return Career_Bats_04();
                case "3ed920256a5b57de219092ec06e5d7ee120d9a95acbc883504935dc3bcd0c98e":
                    return Career_Bats_05();
                case "50a2c93f3478af607735ffd0faa41176a5fd5eccca52df6c88ef25b6386e25ba":
                    return Career_Bats_06();
                case "519877ef3fc3149e1ca1008ece6698685fd286d87cc4bd6261b354babd2216b9":
                    return Career_Bats_07();
                case "6e9bb8b6c94e89372f9014f70f0f16871d202ed6179e64d3843ed6ea8e8628ec":
                    return Career_Bats_08();
                // Three Career_ entries that stand apart from the numbered groups. The base does
                // not check that different members return different bytes. If a subclass gives two
                // of them identical arrays, both keys receive the same salt without any error.
                case "d9561e6490dca4066f10f629b075c567d68406e34b12086fbaa83038ee541a5e":
                    return Career_BoostApplications();
                case "f7fbfb44e41cc9697f9445dfeaf5c31a5ac0cd75fb296550aeb2bc71dc281cfa":
                    return Career_BoostLevel();
                case "11cfc6fcad3369e0e95c0cacbbc8565fa1dc5fe6e9dfe0b5471c2ed8a855c851":
                    return Career_CurrentLevel();
                // Start of the Career_Events_ block: thirty events, 00 through 29, each with five
                // entries in the same suffix order (AvailableReputation, BestFinish, Custom_pba,
                // Custom_pbd, Reputation), a hundred and fifty cases in total. Adding a
                // thirty-first event would take five new labels, each the hash of its key, plus
                // five new abstract members overridden in every concrete subclass.
                case "7e8a0d27c7ec5dcccfba701fea3a705658213c3b963e71d48b8f969c6eda1d5a":
                    return Career_Events_00_AvailableReputation();
                case "a4e22c3370c0178be74722e9f032a3ac5107e52fee7719697101f130e01b3bfc":
                    return Career_Events_00_BestFinish();
                case "e55fe8d45d03df6f1b77e7ef52f8f63cc2204d2bec62b2ec9c6b3b7d7b008dfb":
                    return Career_Events_00_Custom_pba();
                case "2c80e22a6e53e35e0ce77ea6ca94ce546886928c13fab35271c2aee1cfeb4f23":
                    return Career_Events_00_Custom_pbd();
                case "739a4eee225d5894e569be71eaea92b483b83c8d3bfde58c0293588a8370967b":
                    return Career_Events_00_Reputation();
                case "ae0c407d2357ca4e9191a8e48afdd730f53b255f2a267b837449f2168f2c309a":
                    return Career_Events_01_AvailableReputation();
                case "e5da0b060a1e0e8f2b5113ff173cc42d1fa4a64ab03e9f0088a7f6a85c7de542":
                    return Career_Events_01_BestFinish();
                case "4ee313ead1acff20f4a9160c90fe61030e9c0144cbc0fe627d4e9d0c20e31731":
                    return Career_Events_01_Custom_pba();
                case "c628c194e2763761098a2b6e6fee23e6ae1ef8c693b75124fef20feac4cce3a9":
                    return Career_Events_01_Custom_pbd();
                case "c92c110232f6c2425952073c35e6fbd4718b932ad3a319386f1c5ecd2f3e2469":
                    return Career_Events_01_Reputation();
                case "f622b03a2ffa47910e4fa78f28ded73d8ea62f2c27291fde8c0b0cc3be345f5e":
                    return Career_Events_02_AvailableReputation();
                case "898b18059388d90ebe3c4beed748f036ab2936ffe0242186cb9e53d3bc3c9f62":
                    return Career_Events_02_BestFinish();
                case "ddd2f1eeb6d936d1041a5d4cf39728944f3f7722387ebd2717c6452ea5e43cca":
                    return Career_Events_02_Custom_pba();
                case "a3816b12ca54075b42f9c6534b33c53cf3c85bd25af65262e5cf3163e0a1bff1":
                    return Career_Events_02_Custom_pbd();
                case "ae922c0d8594cd9914dffb9cdf0fceb0c8c3c711e7baa910ac857aee5dba1d0c":
                    return Career_Events_02_Reputation();
                case "d58a2b9b5db1c957b2c4844b8031ae223048175c65914493fcbba1f21a9d3659":
                    return Career_Events_03_AvailableReputation();
                case "d440f9bf833db4c993d7670aa0a3d733b7d7296a1644b8496ccee106338eb1ef":
                    return Career_Events_03_BestFinish();
                case "fac9e20803c85cfa2bed83240e32afd12dc521bbd342ead074d2c2d632c2a813":
                    return Career_Events_03_Custom_pba();
                case "8e0c24cbeb86bda9fb07dbee261cff0baf746ab872f5055163fc4628f667156f":
                    return Career_Events_03_Custom_pbd();
                case "75858deb775130a001fdb808512232fc4e9ef7a717577f4492bc78bcceefda06":
                    return Career_Events_03_Reputation();
                case "e25c0ee96ac7e39049ffbc64283a860df8de1036b00b1f9e763823942baa39c5":
                    return Career_Events_04_AvailableReputation();
                case "16c72ab1ff4da8843275751c8176eda26b2fa867d667eefde26f98d301e1dfbd":
                    return Career_Events_04_BestFinish();
                case "d8ab1f411ff04bb76ca4cc599c30fcffecee8fd4a78a2d4ee7f8850589be0d99":
                    return Career_Events_04_Custom_pba();
                case "efd72c53ab9e4f95b486dbfd9c5704a0c3ca3bec85e202e7b65725333f5f6012":
                    return Career_Events_04_Custom_pbd();
                case "7e7d44144eff31780c8b3a31213beb53bfa7b41606705cd23a486317a0a8df96":
                    return Career_Events_04_Reputation();
                case "7cb1e84698d1cfa69699de4f85fd03f4fc95941afcc6d38b7cce20fb2ea4e60c":
                    return Career_Events_05_AvailableReputation();
                case "d97a98973a8c1b6412f0c33b7d269f027e0e53b184dac7d665712cdef00a89ee":
                    return Career_Events_05_BestFinish();
                case "16737bffaa0792bcbb839a7f3ce3d84cc2f4d4f73fab9671d56048ef2a275374":
                    return Career_Events_05_Custom_pba();
                case "3b2c5bf36a222784d46ad491db361a89496bf72e22bfa4e6db93e4b010882783":
                    return Career_Events_05_Custom_pbd();
                case "f76fa45640749d21a015ace5eb3b7050cf543f247b75b5ce6a40a52777d89a30":
                    return Career_Events_05_Reputation();
                case "e0d5331c6b6bdf4dce3502d90b0e84e026b5c9c4d3078e804fd873fc70f82948":
                    return Career_Events_06_AvailableReputation();
                case "9f9a800739438eaaa195f675e6b6c5f476282582aaeee1ea8e51bc3cc6e27696":
                    return Career_Events_06_BestFinish();
                case "ba5926f6eada7716a8000724995c49c68b41f35ef10133e05b9994da9e30b802":
                    return Career_Events_06_Custom_pba();
                case "285b2b567ca49971cc858db656fe079846f64c4545500a5cd0a08c1dc192776a":
                    return Career_Events_06_Custom_pbd();
                case "7c02e82717e537198b78a407eb4941773acf9662d08ede7447491559d4e237f2":
                    return Career_Events_06_Reputation();
                case "92ad4a4fb10abaad3332768ac5214a75a7dfa1975fe01042eb2df5b674119e0b":
                    return Career_Events_07_AvailableReputation();
                case "df95b09f1812ce4e663db21f52e133d87b3a774e4c0b1d4c6b15cc0cd96a0629":
                    return Career_Events_07_BestFinish();
                case "1f2d580e93aaa6696344b8422d961fbafc632f0324e6a6c5e4342c9883139db9":
                    return Career_Events_07_Custom_pba();
                case "2ad49d29ad48fee048f1ffad11faaac419b53acfa203b69013b197e1498f3109":
                    return Career_Events_07_Custom_pbd();
                case "88d4394932eb37b75b20d2e44fc154900a57d70a49246bcc6dc3efa7e674b37b":
                    return Career_Events_07_Reputation();
                case "fef62fcdce750d6e8956dfd21654c06c64f929a57ee9f1d4e8c970ce153c0e03":
                    return Career_Events_08_AvailableReputation();
                case "9ab62065d38ef9225f0bd539d24b6335d9b54ca7f45df269116ccd2cbe88fc53":
                    return Career_Events_08_BestFinish();
                case "7a52cb14a90e44e8cc5123f14d92b3f569f1cfe656f353bf5eed84876b318c29":
                    return Career_Events_08_Custom_pba();
                case "464476d42a71443454a199c7d821b0036516f1781269d9451c3bb9e328da5ae2":
                    return Career_Events_08_Custom_pbd();
                case "42541331fa308325898df44a3b2ce26ab04b8515bebcf71f918ce19bd13de645":
                    return Career_Events_08_Reputation();
                case "fea6b47853d1b3d8fb4399329a78a22f1d3a17db33d32a85846d1dd90261ecdd":
                    return Career_Events_09_AvailableReputation();
                case "a21468b6431362b3e54c9f3585e30feea4a4960d5100612a98e87b7f3025916a":
                    return Career_Events_09_BestFinish();
                case "03c0627e95029e57c4704c8437fd1270fab5bc1f8860e8b72ab5116346653bf6":
                    return Career_Events_09_Custom_pba();
                case "ad3c408b48d6ca7b7c360e38889f80db92f97110b7fde58062452f965e5cfb08":
                    return Career_Events_09_Custom_pbd();
                case "9afc73fe1119968a32c5b1a6d6d980b02908f154e207f8e709ad052be46424cc":
                    return Career_Events_09_Reputation();
                // Events 10 onward keep the same five-entry pattern. The label strings show no
                // link to their event number or suffix. The only way to confirm which key lands on
                // a given entry is to hash that key with KeyHasher and compare the output with the
                // label.
                case "9863313480d6858c1c1aff75d5a21bb8fa18d50355b809550d14f77947684cc1":
                    return Career_Events_10_AvailableReputation();
                case "37c660441d72cf564bc7b44f60b1b0ae81f36ac559baac16fd29845eb13528c8":
                    return Career_Events_10_BestFinish();
                case "fd613126c35a6e8f730e6d041deb1448409c51b1fedce68dc10fc87e2d0c8828":
                    return Career_Events_10_Custom_pba();
                case "daf59a84bc71eb1a6ca52d4d60ea76ce5b0bcf13d8846b3ba1f1e8346b1e9dfd":
                    return Career_Events_10_Custom_pbd();
                case "3666c861b27a900290cfe2902d46c13146d3e1cc64c1a2c9569daebe54c35a2f":
                    return Career_Events_10_Reputation();
                case "c5cf45fefe3c13c769cacd86657fb34c439c1740d7e71eaa694eccef920fc935":
                    return Career_Events_11_AvailableReputation();
                case "d2db11c9f171db94380bbcd5db1c8edbbe9a2d19e2e7d27285a241d217cd1b22":
                    return Career_Events_11_BestFinish();
                case "1ce767ee63070b6d2e301cd17a29265d6dbd5d57e0c2e82a21287d9fffbf202e":
                    return Career_Events_11_Custom_pba();
                case "a503f9444e485287caef24aebd6d267cf72ec2978570c41953eb1ce57646b855":
                    return Career_Events_11_Custom_pbd();
                case "569d1d955a9a47fa9e99bc8f8799bfc4de019222bec3332d99013f948d66d9f0":
                    return Career_Events_11_Reputation();
                case "94c5ce1f1a7ded02f514d1ba52d0f2f3747cbf4c83fa757c5425e84ebe42b248":
                    return Career_Events_12_AvailableReputation();
                case "6a4db62661ffd5a7d1d0ca29adad0afcd33ab6d4941b58628238eafcfd8f5688":
                    return Career_Events_12_BestFinish();
                case "4c6f184342c1a61eb841bcc70c62d5efd37fe4583640870a4a9114fa7f0cabd3":
                    return Career_Events_12_Custom_pba();
                case "2ce9af0385e46fada6a7c0a26fde80237f0919e2bf162cc157452abd6dfffbe7":
                    return Career_Events_12_Custom_pbd();
                case "14c9f4de433ba8dca9f25734ee49161ce25579e67dc29e1247db3702bf8604ca":
                    return Career_Events_12_Reputation();
                case "ff78989a4c7e5ff13e118573ce7aa2006cbeede0229d2e5c97c547383786df29":
                    return Career_Events_13_AvailableReputation();
                case "53003d13c0abd8ec96bcb66c3d6e28ca2acfd7b50db773bcbcdeb38123d743ed":
                    return Career_Events_13_BestFinish();
                case "12e0d22cb992f9125323ea58b8ecd43ade249307442fe69e244805aed3fb2e43":
                    return Career_Events_13_Custom_pba();
                case "6a203b13d204dd234ffa6337c24697b3d79cb9ed2375843d88396c9be6dcfc77":
                    return Career_Events_13_Custom_pbd();
                case "aa0be6fe52d74f4f3bed0e3698489af31d715f839d4423a29b3662dc8e852f68":
                    return Career_Events_13_Reputation();
                case "f82a4b3c88321a02adc9a2a4b5057c1ff9f39a549f66dfb9ea164deef5f7a918":
                    return Career_Events_14_AvailableReputation();
                case "af83437195f631ff54c51fd339d6b8c268d34e00f3dc62b57ecdcaa84cfe4be7":
                    return Career_Events_14_BestFinish();
                case "b7f8917a9e01c525f0a69ab5fa3b7a85ec4e882348191cb413f0a1fa06a1b253":
                    return Career_Events_14_Custom_pba();
                case "4afca96d41ed9399ce49abf431b8c2fdcc00c2513e932b1c60f3be09b52c1613":
                    return Career_Events_14_Custom_pbd();
                case "be6160d7fbc9b36a9e803352869b6ee64af724f94583838851b18ac33c82540f":
                    return Career_Events_14_Reputation();
                case "5cc8b5e431b22829fd722f094bda3cbda1c9e80ddafd2de21be2304fbf5ead2c":
                    return Career_Events_15_AvailableReputation();
                case "37cb50a100849b8959f547f05d11b18f3e75a3fcc57855eb1b82dc766bdc19ca":
                    return Career_Events_15_BestFinish();
                case "7f592cafa9ccdf0c364a8bd1cceec809393ff336ae36f50fbb32fa3d8b222e4d":
                    return Career_Events_15_Custom_pba();
                case "65cab8049cdc21db3fd72c7dd4ca9d93d00fa38fdab92b8dba464350f2c56dc2":
                    return Career_Events_15_Custom_pbd();
                case "a87a9dd1a9b3c67aa2980658d46406e6cb3224a61863df4a8cd6ef7b4fded7f1":
                    return Career_Events_15_Reputation();
                case "e61312d3eaec116cb9612d006f65d8435ef59d61a75fc6efe6f2cfc70eb0f8ef":
                    return Career_Events_16_AvailableReputation();
                case "18e7b0513e736377e0cd6e28f9c806d48a8a5eaef6b1cb2bd57065a7ab000d8d":
                    return Career_Events_16_BestFinish();
                case "b048e481f540e842bc3be50cb8d80809bd1377397a30ee05b913795d27ff4c99":
                    return Career_Events_16_Custom_pba();
                case "34118223f670f78ff81c14e50cd08b306025be9642ff3e884f92ccf4d8595337":
                    return Career_Events_16_Custom_pbd();
                case "a93e514c21eea912c84ee3cbf8bc1078b1b22247b0ad5707249c8b3179683510":
                    return Career_Events_16_Reputation();
                case "a657f853143b9fae4ba464b2162c5b077320c04c0b4a0ffd3d767dfe5464284a":
                    return Career_Events_17_AvailableReputation();
                case "8c3281378712b7ec31850b382f2813af60282d284e4581c8dd0603147597bc3f":
                    return Career_Events_17_BestFinish();
                case "d03495aea9e1a886e375437c29fd0ccf8171be8ebb4e9b8da0e8a7a565c988af":
                    return Career_Events_17_Custom_pba();
                case "eb20161fb16750c7851115e4ada7b8e9856e64b446d5c25028896d45120287a5":
                    return Career_Events_17_Custom_pbd();
                case "fc268c4a16309ed7f31b876b6581534c60e8135dc5566058dd536e69427cc2f4":
                    return Career_Events_17_Reputation();
                case "bad3f83e2bbb561197153a3e3ab795cd16bb0b6e67d47b4cc5d3828526f7f383":
                    return Career_Events_18_AvailableReputation();
                case "d0885f2d74664a5e1de97a682609b6f42989e164c4ef413d0a09482ac21ba0c9":
                    return Career_Events_18_BestFinish();
                case "7007683728fff4658d24d542664c94126618864adda4ca14c91da8917a6bfa95":
                    return Career_Events_18_Custom_pba();
                case "eb94f9ccedd8c79b257c37634bb0e8d199a0708d2a7b65e432a8b714fcf4e00c":
                    return Career_Events_18_Custom_pbd();
                case "2665d6197b95608ccf65738f2de712046b0579aa8f058eec745fe623225b7e40":
                    return Career_Events_18_Reputation();
                case "a7e995785cc57a4590dd913253cdbdbc19b7fb38e12dc475e3eb52b05048d717":
                    return Career_Events_19_AvailableReputation();
                case "ba7ec33ba7f91caf50ae94f12737552937ea6e5a1a69597ee3a706f29d2a5626":
                    return Career_Events_19_BestFinish();
                case "20916cf76b5179595c0b029e6badb3b7312eec01f0ac8c0867dedb3a1b79d8dc":
                    return Career_Events_19_Custom_pba();
                case "ffec58b87c182df851fae5cbe53198deb086e6688e6d80f2b7f0a78f35cde5c7":
                    return Career_Events_19_Custom_pbd();
                case "b59af1b4d24b32a7e6d99026215d84b9302290d93e0865c80a6b9e8e4833d4e8":
                    return Career_Events_19_Reputation();
                // Events 20 through 29. As everywhere in the table, a member is reached only when
                // some key hashes to its label. Its override still has to exist for the subclass
                // to compile, but its bytes appear in a salt only after a matching key is looked
                // up.
                case "a6b26200373691938e66fcfb8c5b89921f54220e54bfba01b1672ce6cc2306ed":
                    return Career_Events_20_AvailableReputation();
                case "22ad53454ae178792e04ab8ce92f5caa96f30aa67e541ee3e8a81f1446c8590c":
                    return Career_Events_20_BestFinish();
                case "96bbf7386165d6662ea5ee60a56321d68e9b7e2c6d5a192be68edf9544a300ec":
                    return Career_Events_20_Custom_pba();
                case "49064607d9190d24c9957b50bc64e2b97b17629babadd1e5e13e9bcfb8dfb861":
                    return Career_Events_20_Custom_pbd();
                case "2656e076364c596f0c1f9d203a3c0317d66dbe84ca05efa4a840e33bc0fa8b5c":
                    return Career_Events_20_Reputation();
                case "a3b29d53779ca988fc504ca501798c9801a03f368ffafc1275e55b8e79c74ba4":
                    return Career_Events_21_AvailableReputation();
                case "f3831e4d55f15d7806da48f59c36105f490a57fa8d91f720321e76b77483951c":
                    return Career_Events_21_BestFinish();
                case "a2b168f03168db8c23ec6b7f99e32047df373befff36bfa25d09dbefc58cc9ad":
                    return Career_Events_21_Custom_pba();
                case "7d0fb0465255f43db31f1f6557e877865fca3d7f5048d2a3145091d5dfaddf11":
                    return Career_Events_21_Custom_pbd();
                case "df974876a5206ea1c139b72953a8a07823794a2683e75f12a5b286994dc221b0":
                    return Career_Events_21_Reputation();
                case "2f202e87ef653a5ecaeea61816c32f8c2c80d794ba5cfa5f54554c50440949e5":
                    return Career_Events_22_AvailableReputation();
                case "37499c3254d72c4220010a2f4d33d15ed60365ff4af51f5ee4bd966fb138beb2":
                    return Career_Events_22_BestFinish();
                case "f67ebd32c9889d01531af2c24497e54f1d4ed953b2661b2fc533fcba222a09be":
                    return Career_Events_22_Custom_pba();
                case "2a6a7a24c1a81b0d0d9ae78002d30674ec379d058b42bbc84b611e02e0ca9d9f":
                    return Career_Events_22_Custom_pbd();
                case "5b8e77a08fc17fa6401256815eeba9a246f0543febb658aee67a9b71abcef8d6":
                    return Career_Events_22_Reputation();
                case "e73108fd3b1abc0ad1976aff2cc3edbff8617c9dd9bd55d4ee47e8e9e0f32b2a":
                    return Career_Events_23_AvailableReputation();
                case "6aba50aa5cb93ebaa10c519de29fa401134f1bf95efb05d8f709e082a2e34ac3":
                    return Career_Events_23_BestFinish();
                case "fe1ecc04603f762738d8e6f9ea9b7f175dde19192e503f32df50d4a2cbbc0f0a":
                    return Career_Events_23_Custom_pba();
                case "9dda361bb25935d87322a196480d2f1c93efd49a09df218ffdf0de7ef3ccb341":
                    return Career_Events_23_Custom_pbd();
                case "601a2a4525ccaeca74ddbc0ae1099c7a5792c3b77f213cb845e9c7d3a463e9cb":
                    return Career_Events_23_Reputation();
                case "958a3bf13191f5f6333f44aa729d15486e44302eae357dfa5cd7951334a7fd55":
                    return Career_Events_24_AvailableReputation();
                case "06b34cd0756bb1fd09ccd7ab489e5aee426bb53ae98a3f4d71a3203769198fdb":
                    return Career_Events_24_BestFinish();
                case "1bec57e4427d057df461c1dfe11c39ddea1fd8569888e5aba197abbbdce81133":
                    return Career_Events_24_Custom_pba();
                case "bbf19b8806705731c714e3997e6f4910a305760f40dd04f06ba637f764a73db3":
                    return Career_Events_24_Custom_pbd();
                case "2a460379ae22abb369bd0518d58bb4c80af8ce788d948c0a7d82e07450e495af":
                    return Career_Events_24_Reputation();
                case "95a57078770e1510ea7ad8fb38e7c3c68bb00898ed71414c80d332ffa5f29070":
                    return Career_Events_25_AvailableReputation();
                case "f9115b9396affff8305cc346c6aa76d66e1a4a57164aefc9fbefdd9ad99d57ee":
                    return Career_Events_25_BestFinish();
                case "b8bb1d411e1aa9ca56a101ee789b809b97a2416f6b2e014b028847750bb20695":
                    return Career_Events_25_Custom_pba();
                case "bf5cba7fe342dc126ffbc391c08b7d69fe74ebf5a8daafdff9dddc033402ea17":
                    return Career_Events_25_Custom_pbd();
                case "12d745482f7deab36131b5da63da9ad4e904a9f8641a090d95e5245b74049d0d":
                    return Career_Events_25_Reputation();
                case "9cc5427afdc849895b9dd36751e4379075a5d7810b44a74752c5a9d2d12db7ce":
                    return Career_Events_26_AvailableReputation();
                case "195757bbe50036a808d7aa199a9ae789fcb44c8364cd7a3a89ae156e258d1b64":
                    return Career_Events_26_BestFinish();
                case "42e538b926817911c6318880c9eb15c0ffe2077d767e71fa1e8bf487e7374804":
                    return Career_Events_26_Custom_pba();
                case "08c153ec1b8cb5267771446185c13031697c8800cdceeddc9c8fc3f66cc34149":
                    return Career_Events_26_Custom_pbd();
                case "78ff56887ef2e5695774628013c0bd045b2cbe6af58f987ee5979ce5aa79b1e6":
                    return Career_Events_26_Reputation();
                case "5e37b1a2425c999ef9a3e121bafaa7cdc05c043e7f53ca7abc9ab994ff069c6a":
                    return Career_Events_27_AvailableReputation();
                case "f29cf9b9bec197c48b1db6907612e74c96a2393b6b3fb7f57defd9a9cd5cd056":
                    return Career_Events_27_BestFinish();
                case "5bd0896389370f5d26c2290477606338299bfd9ec77a79e15160be9d7c1e93dc":
                    return Career_Events_27_Custom_pba();
                case "fbab824f9c66476b629a10b5b7aeb8a769b1c76c25da3d35f1ab39b25f54bf8f":
                    return Career_Events_27_Custom_pbd();
                case "c1cbabcfdf72258c7042c8e990e85a82b2efcc710af14e07df207564384c086c":
                    return Career_Events_27_Reputation();
                case "72277d8ba8527daffae50dbf27bb8692d18e85d963359f851d00981d59de050e":
                    return Career_Events_28_AvailableReputation();
                case "54864901a10a5c329a5edf3f3eee51b046661b8e1b27f0c3d4da0971556bec11":
                    return Career_Events_28_BestFinish();
                case "a0d99dd09104d0cbf371fec51fddcece3aebae14a25434a3af852642c5f80379":
                    return Career_Events_28_Custom_pba();
                case "4f164010a3bbbdaa2de29e1d7a0aa5e1373269f7f2f41ab08ac86c246023fadf":
                    return Career_Events_28_Custom_pbd();
                case "e65571c035b8ab9e8456e3e3211dc8cc380664274f74f6ca3fdffb329dff1a88":
                    return Career_Events_28_Reputation();
                case "867e14871bee8f2ce85e071f5f5014d7ef3907cda7aefe73156614edc86a15c8":
                    return Career_Events_29_AvailableReputation();
                case "254141bb2a1c5f419912cd87d3495d67c8e78d767444eed5d1731b7a589047af":
                    return Career_Events_29_BestFinish();
                case "1f5071186d746573128bbfc9e66fc2741c91fe7693ec7db664288b7e2b8abb97":
                    return Career_Events_29_Custom_pba();
                case "a15b4fa593677d8326b11dc319aad45e52f657ad5cbfcbf2076505217d6f4950":
                    return Career_Events_29_Custom_pbd();
                case "24c00bf9612233c4b2cff1d21242e56f62e06ffaf8bdb59112595ae27e4803d9":
                    return Career_Events_29_Reputation();
                // Four Career_Events_ entries without an event number, placed after the numbered
                // events. They follow the same lookup rule, and the subclass's bytes are passed on
                // unchanged. The base adds nothing to them except, on the local path, the device
                // id at the end.
                case "a46097dd30e4905c881b7f62378417e9e9f343cde2662adb36a8b011d758c89a":
                    return Career_Events_LastDisplayedId();
                case "8c1b22777188d44876e8e0ae224d7ffe2f972b5a45f1134a77e0f74c02cc5c1c":
                    return Career_Events_LastDisplayedAdWatchedId();
                case "20277de23905cda944ad5f82d336eb6dc3c7c59f2c3ce099052f2cd9662e20cd":
                    return Career_Events_LastUnlockedId();
                case "8afbe4e46814d9b47e0812cbc24a741f99afb9a21256cf1405899c18321c9d8a":
                    return Career_Events_LastUnlockedAdWatchedId();
                // Career_LastBat, then the negative and positive reputation entries. The
                // ODIVS_KnownValues and ODIVS_Value members have separate labels on each side, so
                // these four keys get four independent salts unless a subclass returns equal
                // arrays for some of them.
                case "3b95b5692294aa48c059c74402ebc1dd0799d6459c14fe8ba333ca55144210de":
                    return Career_LastBat();
                case "f5f722e62d94f5fa962e5094a8e7f3cd2d8f0c144a08f8c1cc88b6403b6e503d":
                    return Career_NegativeReputation();
                case "521a016df04da37485a040d384c3773bd655c1aa685ee1ad6c0f03d0343f0a7d":
                    return Career_NegativeReputationOther_ODIVS_KnownValues();
                case "390af2459f2016754a4bb222997397c6dbc8256dfd9e83690b4659d51084269d":
                    return Career_NegativeReputationOther_ODIVS_Value();
                case "68eddc805e4b69f6038d07c10dc23a9ce9016c1ee073d302e267b07c7f6e145e":
                    return Career_PositiveReputation();
                case "3bfa07d59b1f39e3cfa74b3d3112c588ba835f8fe78b7373d28d8797f8f2919a":
                    return Career_PositiveReputationOther_ODIVS_KnownValues();
                case "10ed0b7de96df4b5e6ece5fdb481a52402aa070ae365a92a77aa2bb862c60bce":
                    return Career_PositiveReputationOther_ODIVS_Value();
                // Career_Trophies_ block: thirty-seven trophies, 00 through 36, each with an IsWon
                // entry followed by a Reputation entry, seventy-four cases. The pairs sit next to
                // each other only for reading; the switch treats every label on its own, so an
                // IsWon key and its Reputation key share nothing but the naming.
                case "2861ccf696f47a72411cd31cd93b88eec33dfe5fed1ec813b0d19d7478719b03":
                    return Career_Trophies_00_IsWon();
                case "0d44ef33737f3952cc8c452e283291d084e2507861f09d4adc4204d1826feea6":
                    return Career_Trophies_00_Reputation();
                case "2bd0373a7c5b2bd3869bca0306b951dd9db943552c17aead689ccadd9f6a6df7":
                    return Career_Trophies_01_IsWon();
                case "bcfe81c1591c76e99329a8067ba5f0c50da2189d7b64f4ee0f130f4874734f40":
                    return Career_Trophies_01_Reputation();
                case "a086a3b794763eefd0a07241e242dcf92177ebf0e2735922f3bf24bdad76edc1":
                    return Career_Trophies_02_IsWon();
                case "fb4a960254d69f1fab7474c4b7d71743ba91ab32a29f5e1bd9a6dddc02c7fb63":
                    return Career_Trophies_02_Reputation();
                case "6db20ee1545ddf4549499c57242a2e16fe24d25aac46d28f194e9ac9f36df7e5":
                    return Career_Trophies_03_IsWon();
                case "e53667c55f77a2643efbd481115565fefe00ee8ace0f5fc6417e23cb63d51297":
                    return Career_Trophies_03_Reputation();
                case "8cd6e5c2a3f26032027e2274d9131ed026497f97b981bb0fe4dd9ffaabbac28e":
                    return Career_Trophies_04_IsWon();
                case "b6b7ef1c49219f87a04b642313ea9401eecc6b17a5bb5adb716f809702e45f17":
                    return Career_Trophies_04_Reputation();
                case "62fc4304bc41b21acf6873511db8c72aba8461e55bc27361003af0ee72c5ed87":
                    return Career_Trophies_05_IsWon();
                case "3e08b8f732444aa4e63f305657e797259c42de29ff770cb543ce16af47e5e05a":
                    return Career_Trophies_05_Reputation();
                case "1c7be28ac33e0e8ff0f33624e4829e5519a2bdc21441aa543c705334da3042ee":
                    return Career_Trophies_06_IsWon();
                case "22d18b0209fd0cb6d0fd1762279ffec1cf1d88b884de8aff9ebe669fcffd7216":
                    return Career_Trophies_06_Reputation();
                case "7c0e6a70457f223e4fdd449a13ae0ebfd8739ae2409543ba63283b2c976d2235":
                    return Career_Trophies_07_IsWon();
                case "2aebd2d15e98d1733f473881af6e3f06995c321f157ace6509a0f52042b8630c":
                    return Career_Trophies_07_Reputation();
                case "515ee528982f16ec83317b5f30c4da25bee365d88373d4f435995684eec10c2a":
                    return Career_Trophies_08_IsWon();
                case "9c09a953507b5130962cc1cb0aced20dc6be67dfb67e61015e17b3b1d171d3be":
                    return Career_Trophies_08_Reputation();
                case "0f296c45cfb70e068ac428d39ef7d5471ee78630540526f711b3b77bd896951b":
                    return Career_Trophies_09_IsWon();
                case "9bd4a418401f834e918d95ac134fd80e6fed443e30645944f06bb58f11035f7f":
                    return Career_Trophies_09_Reputation();
                case "533f3495e61ff0c8f50dd51372cf62b71393f229c6fd283e495c10af33da1625":
                    return Career_Trophies_10_IsWon();
                case "62fa17e95079b18844def18d3ce8df7ce959e8b298c70fa17ffefa266f98cd91":
                    return Career_Trophies_10_Reputation();
                case "fd2719fb3578a5c94b282e89d7312a3d5fbce143584d4bdfb8e47d2be6c1021f":
                    return Career_Trophies_11_IsWon();
                case "78f28c7e02e48425f6888a4764ba8ff6a8654cc234d9672b6860eac8568a730d":
                    return Career_Trophies_11_Reputation();
                case "68709372322c6ccbba3fd71f23ae3b57fc663926eb03904395f33b5089364f4d":
                    return Career_Trophies_12_IsWon();
                case "818aef74b7bfbcf094257bf6d5944337d2d7c8a41dfe735b25665170f58f1bac":
                    return Career_Trophies_12_Reputation();
                case "5a632e0e448740f5d8e514bb819f4e61d330ad5f1e4f1adaf957790483155ba0":
                    return Career_Trophies_13_IsWon();
                case "c0023c4f4a5ec615965ec56d1f4d0d03a63143a90211b0e94166a8b6cc1e0f9d":
                    return Career_Trophies_13_Reputation();
                case "9eea11b344ca3927d94888fde368ced2fc2a17064528fdabc48bd386222badfa":
                    return Career_Trophies_14_IsWon();
                case "1e2158bcdbf7e447203bb814fd1f5d1bbc5bc5af928a5a84b3f0f5b3b7acbd8b":
                    return Career_Trophies_14_Reputation();
                case "764a6c9720abe6df04f2ffd15fe53fc0daf182b6b67c22591fb47646fb355379":
                    return Career_Trophies_15_IsWon();
                case "a9f9a859fd2cdb45e9eabaadac2c78e6a71b65a04e5a45396de61fecfdff6938":
                    return Career_Trophies_15_Reputation();
                case "0e84e6a60d6e906d3c2306cdc5b747e39152ac596e1f840a62753ba7db15849a":
                    return Career_Trophies_16_IsWon();
                case "ea37a77fe839f9de300d354628f3ecbf38b9642c4ea7f2dd0cbb0b731d7a8516":
                    return Career_Trophies_16_Reputation();
                case "f99be43803c098aca806fa7f78dff785559c7fd4a8a05156dcb2be8812de40d9":
                    return Career_Trophies_17_IsWon();
                case "3b8629905cbf8692394c4cc0b503654f6c3583f55470b167b2ee573e160030cb":
                    return Career_Trophies_17_Reputation();
                case "01dbb8e69f9603b2c3c88f36db427b7f494883b90f7aa769a65f601e4375581e":
                    return Career_Trophies_18_IsWon();
                case "27ea4f563126e39962826e719c277c79bcc3918023f4131de24b2d460ec53fbd":
                    return Career_Trophies_18_Reputation();
                case "a14f9d3fdd4ff300dbe7736e185c00e900a86e1a6e1d2f5e033ce01353d81cf1":
                    return Career_Trophies_19_IsWon();
                case "e5b7b742e7b6000e826a49c1a8bd05f3dae74a9cf58d7ce91e5b243292cd0a5c":
                    return Career_Trophies_19_Reputation();
                case "0eba7677e10277aa6f6be582372bdd8aca08f7e73aa92bc2aa6995a8759d2457":
                    return Career_Trophies_20_IsWon();
                case "f9dd42d7c4d3709bd15eea47bd96e6c728916bdc59e8a9e81fe972bfac7fc238":
                    return Career_Trophies_20_Reputation();
                case "cc868466a28b337ad0fe91b2477b1e664354e65deb4be5ef15b5f32993a7e722":
                    return Career_Trophies_21_IsWon();
                case "b50d0bebcd8deb698055ab0d72e4b4375f01806ebcd36dfd1ebd469bccfca357":
                    return Career_Trophies_21_Reputation();
                case "3f596c126e00a3792a3718293d562b8e96002cbe65bd428be8aa97d3f40c39b3":
                    return Career_Trophies_22_IsWon();
                case "8a90f763dd979616b57a7b1319d1302b06682026f057487e7654788367c5e11d":
                    return Career_Trophies_22_Reputation();
                case "1c651a9f42bce6c4f5a2a71122ebee4eb9698681e48783e4e75463f5b71ed283":
                    return Career_Trophies_23_IsWon();
                case "3f6bbe7a88567a483ae4a4e3c6ad759d409bfc0cf90ab7225904f68f5988a7d0":
                    return Career_Trophies_23_Reputation();
                case "97cd115545d998e23c1383dec426232daa5c5d673eb5fca90cecbeada60471c3":
                    return Career_Trophies_24_IsWon();
                case "d80787db892ad95b7d772ca2dafd2b542ce0a352b211a288a339bd2f1bdfc130":
                    return Career_Trophies_24_Reputation();
                case "6e1e99e6e03cee2d9e44098fee8c2e4b3f92c9f06584193d020284ac88a9877d":
                    return Career_Trophies_25_IsWon();
                case "0a3dd3dd2d2ad665a58496318c0ad6e279f7844cb43493f7a4327ec8d2e28528":
                    return Career_Trophies_25_Reputation();
                case "c5467c718035feaa22a13a5ea0850a29cee2b75902b1bad0965e6b2d1abb5cdd":
                    return Career_Trophies_26_IsWon();
                case "b8fb2c517238c821cba494f54a64c0a2111d1827d56b6261e0a701b0e3706829":
                    return Career_Trophies_26_Reputation();
                case "db4dce63fee823599e4572a738a1cf8ff1ed6b63f9e0838b9a9915baca8c26c6":
                    return Career_Trophies_27_IsWon();
                case "28f6957a6e8c3815aecb821b62138c5b517cafdac313c9dd23a316a1c8e7177e":
                    return Career_Trophies_27_Reputation();
                case "7d1891ec6ce41236c0126fa5c670427e0a759190b913192e08e5625dc31c1546":
                    return Career_Trophies_28_IsWon();
                case "f43d8f664ff0d0a6ebcc8e4971c2ae2204120e8c2fc34958aad598c9f259e9e6":
                    return Career_Trophies_28_Reputation();
                case "3cc485b13f26f7e5855b1801dafea0246e88ae021bb9d3f3278b03ffffd6919e":
                    return Career_Trophies_29_IsWon();
                case "903234be2217ac7b64a9d329c9f37fb7742a5efca79e9032edfa64353a468329":
                    return Career_Trophies_29_Reputation();
                // Trophies 30 through 36 continue the IsWon/Reputation pairing beyond the 00 to 29
                // range used by Career_Events_. The two numbered blocks therefore have different
                // lengths and do not line up one to one by number.
                case "458f00d69b6c03965e3c169d722da028c3dd99ae142151415176acb5b7df1cb8":
                    return Career_Trophies_30_IsWon();
                case "1ef017ff55aff45bc38fc9480ef6671c4c5e48280e56eb2ae22f3fdbd66915db":
                    return Career_Trophies_30_Reputation();
                case "c9340eb7419d24ce3df11562ffa582964ba34b5a5ae1f0e32713dd10b988faa4":
                    return Career_Trophies_31_IsWon();
                case "fcf8fc8e22aa30994f836436723008d5350d1cf28d510a898276e4a29d626fdc":
                    return Career_Trophies_31_Reputation();
                case "3ac591ae222a7d9bff184b1750e69c618667c4643f4808d18e43af768c42171c":
                    return Career_Trophies_32_IsWon();
                case "9da77a8dbe94419fdb082770fe1f4daf02608b760ef4447c9b587815e37f4be0":
                    return Career_Trophies_32_Reputation();
                case "f60bdf1a27c21a4f8e2a57b9b2931f7fee2f7a384a0356bc997049a20193a092":
                    return Career_Trophies_33_IsWon();
                case "23a87dd2a3932b5132a04b27acbb4d72712566b0c1ae0e07c9f0c22238e129ea":
                    return Career_Trophies_33_Reputation();
                case "dbd7fac325f290f0da5a7e219ad5747cf43a74934eb8b9aa86ea3e1c9f3c0f25":
                    return Career_Trophies_34_IsWon();
                case "797f1cbce7e15367677359082851269f80294871ca11a8225a5f2ef80f54f970":
                    return Career_Trophies_34_Reputation();
                case "71a1f02f76da4bd12fd0c911ad2106a10ff3b112180c30da4e951df5e43a7412":
                    return Career_Trophies_35_IsWon();
                case "9e723a9bb1873f70c2cf2d5f7e70d9b56198757a4f7ea190b575854c49cb4679":
                    return Career_Trophies_35_Reputation();
                case "995170af31f5bc4adea7f458bf31482ef510e09e287e7a7f44b06c00fcd897e8":
                    return Career_Trophies_36_IsWon();
                case "cfecf05f2beadb2afed334d6fa8d004db889dce782e66db5a57abf70079313a6":
                    return Career_Trophies_36_Reputation();
                // CareerStatus has a single entry of its own, outside the numbered Career_ blocks.
                // Its salt, like every other, is whatever array the subclass returns, decoded as
                // UTF-8.
                case "fc6f899253ef06c3e09bfe7ba1b07d9f138a5ddcd92811568bd6aa434acab29b":
                    return CareerStatus();
                // The DeviceId byte-array member is an ordinary table entry: the key that hashes
                // to this label gets those bytes as its salt. On the local path that text is then
                // followed by GetDeviceId(), a separate member. For this key the local salt
                // therefore joins the two, with the table bytes first.
                case "3d3061f3768310222907e2a83036066ac45e41eaeeaf293630b91e58811ecde0":
                    return DeviceId();
                // History_ entries, twenty keys, one case each. None of the abstract members takes
                // a parameter, so the base passes nothing that could vary a salt. Any difference
                // between calls can come only from the subclass's own state.
                case "cb0d422a01e62eea5bc341868309769d0d2b3f89b5c76d87fd91fdb07da0872c":
                    return History_BoostRefilled();
                case "fb766ccf39837e92173d1d984243a3f04fb46851d07ba3c1c61bcef2eaac26d1":
                    return History_ClubBinderOpened();
                case "cb6b0561c99afa5ebb6264035d8d722137d90627c0be9f4661bb478f45ea00c8":
                    return History_DartsOfFuryAcknowledged();
                case "ab19df50de69c98c905cfab923b7415e8e81bfaf1c5ceed5246fc2177ad29950":
                    return History_DisplayForum();
                case "872a04e4af55ee76a755fbb75c71eea6029387700c3bbd4c1b5cdf05e326e5f0":
                    return History_DontPromptToSignIntoGameService();
                case "bc4e33d3fe9bd727349939de37210ab0696065994651bbdbf94466e77dbab782":
                    return History_InitialRun();
                case "53dfa82b9deac072b0c0447dcac61d15624023e5256ffd56da940f8378153b6b":
                    return History_InstallationDate();
                case "b5dacdb560bcf7c12787cd14f2912424a321e9c3452a055715b58d5a00839f98":
                    return History_LastDartsOfFuryAdShown();
                case "c3d514f4ce9c16ffd219dc43db2937a176a4d59b71dd8f710848dd60079ce392":
                    return History_LastForumCheck();
                case "00427938bc92fb55f289d36ad3dc6a1f99f26246c1b5f8b5efa8af185ef9e9c5":
                    return History_LastGameCenterStateOfWorldReport();
                case "2df0e01b72f508c5a7ef07298f7a53c94f6a66582796e459797a4fc5521622a1":
                    return History_LastQuickTip();
                case "35bbdae3cda8273a4ebd0503eb0304a537edd002fb5a21b5f997d51d478316b8":
                    return History_LastNewsCheck();
                case "1f387dacce9d3a377d80029cfd1dac4877d69272192c526e6f374bcbff0a3d3e":
                    return History_LatestVersion();
                case "583d1ac4eb7b281fc6fced7a22be68aee7cfc1a297d998fcc778756403b48e74":
                    return History_Licensed();
                case "2cf554320e0103826c01e7de5bc8341b83ced3666e720fda78cd785203888f9d":
                    return History_PauseTab();
                case "42f8cac2b7729eb3c0426c14a970d01c8aaa3d4ebb2f9298472e573ced9fec99":
                    return History_RunningTime();
                case "c0da3b44cd51a4b669ff962a39804444381215c10ace232b1bab056d7c6ea4d0":
                    return History_TutorialViewed();
                case "05233acfe897fa8b07fd9f964fa852f9d6f3795adecc693d76d6bb8b6388c2c3":
                    return History_WelcomedToVersion();
                case "a6402d68b73527716364c8ca5093e7b525b553ae7b032c388aec4bab38eb3769":
                    return History_YouGoldedEverythingDisplayed();
                case "cba232d97b8ccc80bb1e39184fc0604f28d4f163c22e205bfd5ceb2ae1a82908":
                    return History_YouWonWorldChampsDisplayed();
                // Multiplayer_ entries for three keys, followed by Notifications_ entries for two.
                // Their placement between the History_ and Preferences_ groups has no effect on
                // matching. Grouping by name prefix is only a reading order here.
                case "546c11b00ba86b51351a07697c174edfa5610fb65d02d55af62d3c49b489be2a":
                    return Multiplayer_Arena();
                case "816be84b1db59db8341e10a506db0cc1a7bd2c0cf173e61c70a6f54cb26e45b7":
                    return Multiplayer_Bat();
                case "942da6e812f0d1c154c34fa9578bf225c4caa760a6eb183e09aef037fa1057c5":
                    return Multiplayer_BestOf();
                case "9dc6ec07b18438eb6088aa5d28448ba478b4b658d237afc91745ce5e09d52965":
                    return Notifications_BatUnlocked();
                case "9c70f06624c318083db91538b8491eeafa1bec1f56f55fa1be235e67926eb951":
                    return Notifications_LevelUnlocked();
                // Preferences_ entries, seven keys. The cloud form of these salts does not include
                // the device id. The same key therefore gets the same cloud salt from any provider
                // whose override returns the same bytes, whatever GetDeviceId reports.
                case "3c759af0809742aab985ceadf96f78160ad57b42da260cbf239f7f624db8fc30":
                    return Preferences_Ambient();
                case "05d2733ee048360eb2ad49f232155e35de9dfbe9eef5294ec802db214fdba0a4":
                    return Preferences_Ball();
                case "5a86eade47ac854200068221e214f6737bc7ba651a4bfe13ba1f66aa80ccddb0":
                    return Preferences_Grip();
                case "62527291c7deb3f66cb0c212436456743abee17fcbd49533472a648f44a37fb5":
                    return Preferences_Music();
                case "2776bb7f23d3080eaae4fbda3829636fd4a38b36bbd9db8b84f6953ef5e11ed9":
                    return Preferences_Offset();
                case "0068d0de09da75d71e761e3006f7228b5c5d7acd06b67ba7d76eb82d6ae39e42":
                    return Preferences_Opacity();
                case "c9ceeeea738cb7307175df4c95988f5a2efadeceadbbe361c507a01bf61b3330":
                    return Preferences_Touch();
                // Profile_ entries, six keys. As with every entry, renaming the member does not
                // affect lookup; only editing the label string changes which key lands here. A key
                // that then matches nothing gets the empty salt.
                case "27c9709eab81175fa2638e31eda3a688678418b1a7096f2303e22d60484cfa44":
                    return Profile_Flag();
                case "67e6a098090f5d28e6a20a4f861c9510bcbf326e9d677c0d0aa92fd095700c1b":
                    return Profile_Language();
                case "80f2330d8b7fbb2352986d582afca5b69b6744ca0ef2b9d1d87ea6a83a5c9101":
                    return Profile_Name();
                case "cf7334c9b962887bb849221a365b0479732c4a5ba3b174a876f5ee440b011dc5":
                    return Profile_PlayerCardAwarded();
                case "6ec4792c8a8ac8525c2da49e5cb3c3e7dcad45d695d6b7adc8ac7b6f1c6c1a42":
                    return Profile_Prestige();
                case "0384af2c658575049f1a57083f016e988833ae7165f2478c62417cf729efc0db":
                    return Profile_Skin();
                // Purchases_ entries, six keys. An override that returns an empty array here
                // produces the same salts as a key with no entry at all: "" for the cloud form and
                // the bare device id for the local form.
                case "9d145db277c72b004519a87662cac64af18473912ccb9ce01d676cef9369d173":
                    return Purchases_AdBlock();
                case "0b5a6d72c3b0af7d6ef4f34b7b493a54961354d6ecb8eb76e6fa0fddbcee609f":
                    return Purchases_Arcade();
                case "4753ca34d6535dbf6e16b309c3c81aa4854fcb8d89e63f3fc694a67f4d3b159a":
                    return Purchases_Boost();
                case "ae4dc9370e89fbe402d9fa5bea77c5891695e640df0d332cebf2abf09cbf6670":
                    return Purchases_BoostApplications();
                case "a6315a1cf414ba6d33a13c261ae64a444bf1df285256a8a7b43591c6c29989ba":
                    return Purchases_BoostLevel();
                case "7dd4ffd5f751a836347e2acf89a43264c8f966b85403276fa4b259934cd2f36f":
                    return Purchases_Career();
                // QuickGame_ entries, six keys. Each call rebuilds the salt from scratch, so if a
                // subclass's override returns different bytes over time, successive lookups of the
                // same key give different salts.
                case "df9e096f273652e7d5365b12b1a3d328fbd256caff2d4aed9db0e319277c1c1c":
                    return QuickGame_BoostLevel();
                case "cbc5715e363841e54ae26d120892899ce2f21c44ffb53231349c49860e642061":
                    return QuickGame_LastArena();
                case "14a5540ef5de9e701a448d0fc0ab28764ecfcd02694e99ea469b9fb63a096d4b":
                    return QuickGame_LastBat();
                case "38f90ef725223ad910d6ce716ebef3fb2b6d7bfd432c48b4fe82e25b8b42282a":
                    return QuickGame_LastBestOfGames();
                case "f379589839f050cba39ad1ae2e7e91383f3f53247034e15dd5fac07d0298b13c":
                    return QuickGame_LastOpponent();
                case "7fb6c65a65e24647602078ad0cdb2e82272f68e88fb39f3a6aa02c9ab2b1a21e":
                    return QuickGame_LastSpeed();
                // RateUsScheduler_ entries, four keys. The switch only selects which override to
                // call and places no limit on how long the returned array can be. Salt length is
                // set entirely by the subclass, plus the device id on the local path.
                case "e5dc75e8a782105157b050570e4cb4667f1834cec27a8d03b7c361b22b89699c":
                    return RateUsScheduler_AppStoreOpenedVersion();
                case "32fc8f46db5d20b217ac9b6acf5719e759d1a0ae0834eeb2ac4c89bb575716c4":
                    return RateUsScheduler_EmailAppOpenedVersion();
                case "20dd78de180231396940e1cabe1ac2d048dc45c1507434ad607ff3d0031d662b":
                    return RateUsScheduler_NeverAskToRate();
                case "53a3c2377165725e60b5562bc4acc0bb8135f578ab382833e9c0262befdfe8f3":
                    return RateUsScheduler_NextDisplayInSeconds();
                // Trophies_ entries, twelve keys, separate from the Career_Trophies_ block. The
                // shared word in the names links nothing in this code: these labels and members
                // are independent of the numbered trophy entries.
                case "4bf2b451a84b5d7e16ab9d9fe4109395edaf55d470e2ff03b09b56ac80baeb83":
                    return Trophies_Complete5Tournaments_Count();
                case "1bc0171a8ff98b3e3483af82b8a436fcfbe54a9175356cd3d36df0be5fd2dd3b":
                    return Trophies_Play100Games_Count();
                case "2a297571aae542c53c2c25f6b628bca83d0bc72eb04608684ef02858d1055424":
                    return Trophies_Play13Games_Count();
                case "9e789a239c3d717afc3f3c780050b14288ed1c376ba9ddb516499d9900b425e3":
                    return Trophies_Play500Rallies_Count();
                case "995238186e3193efa84340be381cc970de8868584e723cc5448cc6abcfa0d631":
                    return Trophies_Play75Rallies_Count();
                case "9ee1c0feb9b24d140185a28f51b958f4d16db1c161a83dbeaeaa87990f59fad2":
                    return Trophies_PlayAndWinWithEveryBatInTheRange_TokenisedList();
                case "b12f15c0969b2090f3ced223ade94191ecaa09be2c5bd917b281e24698fcdd0a":
                    return Trophies_WinAMatchBoostFree_BoostUsed();
                case "8d1ec8cc5c4cbbfeb66da4b7c7b5b8577ee3adfed5716f8e00e7a0bdfbe7df18":
                    return Trophies_WinATournamentBoostFree_BoostUsed();
                case "1be8db9e76d389e234dbb77e3f3457ce67c561c0e4bee6a335be719f8ed2306c":
                    return Trophies_WinTheSameEventThreeTimesInARow_Count();
                case "7a2ec4471c98c7d306e5120d5bcedf333c9a1674a63500148fbcf28b8e8aef02":
                    return Trophies_WinTheSameEventThreeTimesInARow_Event();
                case "3990334e4cacbbde42e0af6e8d82cfcf3663ddfeeaa66eb5164326dc1cddc991":
                    return Trophies_WinTwoEventsBackToBack_Count();
                case "29c2870bd85b6827a4c66ffe29c139f0686ca52d3608ba203bddeb9d868a6f88":
                    return Trophies_WinWorldChampsBoostFree_BoostUsed();
                // Tutorial_Lesson00 through Tutorial_Lesson03, the last four labelled cases before
                // the fallback.
                case "db27e7cf5af171d86f6cb479fc069616e0ad8c6bc7500455d563b17dd4203672":
                    return Tutorial_Lesson00();
                case "c814dd4d6d1539d4164a71a83ee8e7aa7b76ae46d6399ce0363b8f683504efdf":
                    return Tutorial_Lesson01();
                case "97468a38b6417b0d36b70dc1aeb36074e775957188dfd349e84cf2efd4789c65":
                    return Tutorial_Lesson02();
                case "64ebca66ff332a56a190ca2c074caaae1b273e0993f907c2ca64161e61af7bbd":
                    return Tutorial_Lesson03();
                // Any hash that matches no label ends up here, including null. A fresh zero-length
                // array keeps both public methods working: UTF8.GetString on it returns "", so an
                // unknown key gets an empty cloud salt and a local salt made of the device id
                // alone.
                default:
                    return new byte[0];
            }
        }

        /// <summary>
        /// Thirty-eight BatSkin_ members, each the only source of one key's salt bytes. Every
        /// override must return a non-null array, because the base decodes the result straight
        /// away. An empty array is allowed and behaves exactly like an unmatched key.
        /// </summary>
        protected abstract byte[] BatSkin_000();
        protected abstract byte[] BatSkin_001();
        protected abstract byte[] BatSkin_002();
        protected abstract byte[] BatSkin_003();
        protected abstract byte[] BatSkin_004();
        protected abstract byte[] BatSkin_005();
        protected abstract byte[] BatSkin_006();
        protected abstract byte[] BatSkin_007();
        protected abstract byte[] BatSkin_008();
        protected abstract byte[] BatSkin_009();
        protected abstract byte[] BatSkin_010();
        protected abstract byte[] BatSkin_011();
        protected abstract byte[] BatSkin_012();
        protected abstract byte[] BatSkin_013();
        protected abstract byte[] BatSkin_014();
        protected abstract byte[] BatSkin_015();
        protected abstract byte[] BatSkin_016();
        protected abstract byte[] BatSkin_017();
        protected abstract byte[] BatSkin_018();
        protected abstract byte[] BatSkin_019();
        protected abstract byte[] BatSkin_020();
        protected abstract byte[] BatSkin_021();
        protected abstract byte[] BatSkin_022();
        protected abstract byte[] BatSkin_023();
        protected abstract byte[] BatSkin_024();
        protected abstract byte[] BatSkin_025();
        protected abstract byte[] BatSkin_026();
        protected abstract byte[] BatSkin_027();
        protected abstract byte[] BatSkin_028();
        protected abstract byte[] BatSkin_029();
        protected abstract byte[] BatSkin_030();
        protected abstract byte[] BatSkin_031();
        protected abstract byte[] BatSkin_032();
        protected abstract byte[] BatSkin_033();
        protected abstract byte[] BatSkin_034();
        protected abstract byte[] BatSkin_035();
        protected abstract byte[] BatSkin_036();
        protected abstract byte[] BatSkin_037();
        /// <summary>
        /// Reached only through its own case in GetAsBytes; the base calls none of these abstract
        /// members from anywhere else, so a member's override runs only when its key is looked up.
        /// </summary>
        protected abstract byte[] BoostAwarderForReturns_ReturnCount();
        /// <summary>
        /// Nine Career_Bats_ members, matching the nine numbered cases above. The returned array is
        /// read once by Encoding.UTF8.GetString inside the public method, and the base keeps no
        /// reference to it after that call returns.
        /// </summary>
        protected abstract byte[] Career_Bats_00();
        protected abstract byte[] Career_Bats_01();
        protected abstract byte[] Career_Bats_02();
        protected abstract byte[] Career_Bats_03();
        protected abstract byte[] Career_Bats_04();
        protected abstract byte[] Career_Bats_05();
        protected abstract byte[] Career_Bats_06();
        protected abstract byte[] Career_Bats_07();
        protected abstract byte[] Career_Bats_08();
        /// <summary>
        /// Career_ members paired with the unnumbered cases. Their bytes are decoded as UTF-8, so a
        /// subclass that starts from text must encode it as UTF-8 for that text to come back out
        /// unchanged in the salt.
        /// </summary>
        protected abstract byte[] Career_BoostApplications();
        protected abstract byte[] Career_BoostLevel();
        protected abstract byte[] Career_CurrentLevel();
        /// <summary>
        /// Start of the hundred and fifty Career_Events_ members, five per event number, declared
        /// in the same suffix order as their cases.
        /// </summary>
        protected abstract byte[] Career_Events_00_AvailableReputation();
        protected abstract byte[] Career_Events_00_BestFinish();
        protected abstract byte[] Career_Events_00_Custom_pba();
        protected abstract byte[] Career_Events_00_Custom_pbd();
        protected abstract byte[] Career_Events_00_Reputation();
        protected abstract byte[] Career_Events_01_AvailableReputation();
        protected abstract byte[] Career_Events_01_BestFinish();
        protected abstract byte[] Career_Events_01_Custom_pba();
        protected abstract byte[] Career_Events_01_Custom_pbd();
        protected abstract byte[] Career_Events_01_Reputation();
        protected abstract byte[] Career_Events_02_AvailableReputation();
        protected abstract byte[] Career_Events_02_BestFinish();
        protected abstract byte[] Career_Events_02_Custom_pba();
        protected abstract byte[] Career_Events_02_Custom_pbd();
        protected abstract byte[] Career_Events_02_Reputation();
        protected abstract byte[] Career_Events_03_AvailableReputation();
        protected abstract byte[] Career_Events_03_BestFinish();
        protected abstract byte[] Career_Events_03_Custom_pba();
        protected abstract byte[] Career_Events_03_Custom_pbd();
        protected abstract byte[] Career_Events_03_Reputation();
        protected abstract byte[] Career_Events_04_AvailableReputation();
        protected abstract byte[] Career_Events_04_BestFinish();
        protected abstract byte[] Career_Events_04_Custom_pba();
        protected abstract byte[] Career_Events_04_Custom_pbd();
        protected abstract byte[] Career_Events_04_Reputation();
        protected abstract byte[] Career_Events_05_AvailableReputation();
        protected abstract byte[] Career_Events_05_BestFinish();
        protected abstract byte[] Career_Events_05_Custom_pba();
        protected abstract byte[] Career_Events_05_Custom_pbd();
        protected abstract byte[] Career_Events_05_Reputation();
        protected abstract byte[] Career_Events_06_AvailableReputation();
        protected abstract byte[] Career_Events_06_BestFinish();
        protected abstract byte[] Career_Events_06_Custom_pba();
        protected abstract byte[] Career_Events_06_Custom_pbd();
        protected abstract byte[] Career_Events_06_Reputation();
        protected abstract byte[] Career_Events_07_AvailableReputation();
        protected abstract byte[] Career_Events_07_BestFinish();
        protected abstract byte[] Career_Events_07_Custom_pba();
        protected abstract byte[] Career_Events_07_Custom_pbd();
        protected abstract byte[] Career_Events_07_Reputation();
        protected abstract byte[] Career_Events_08_AvailableReputation();
        protected abstract byte[] Career_Events_08_BestFinish();
        protected abstract byte[] Career_Events_08_Custom_pba();
        protected abstract byte[] Career_Events_08_Custom_pbd();
        protected abstract byte[] Career_Events_08_Reputation();
        protected abstract byte[] Career_Events_09_AvailableReputation();
        protected abstract byte[] Career_Events_09_BestFinish();
        protected abstract byte[] Career_Events_09_Custom_pba();
        protected abstract byte[] Career_Events_09_Custom_pbd();
        protected abstract byte[] Career_Events_09_Reputation();
        /// <summary>
        /// From event 10 on, the declarations keep the five-suffix order. The order of declarations
        /// has no effect on behaviour: the case labels alone decide which member runs for a key.
        /// </summary>
        protected abstract byte[] Career_Events_10_AvailableReputation();
        protected abstract byte[] Career_Events_10_BestFinish();
        protected abstract byte[] Career_Events_10_Custom_pba();
        protected abstract byte[] Career_Events_10_Custom_pbd();
        protected abstract byte[] Career_Events_10_Reputation();
        protected abstract byte[] Career_Events_11_AvailableReputation();
        protected abstract byte[] Career_Events_11_BestFinish();
        protected abstract byte[] Career_Events_11_Custom_pba();
        protected abstract byte[] Career_Events_11_Custom_pbd();
        protected abstract byte[] Career_Events_11_Reputation();
        protected abstract byte[] Career_Events_12_AvailableReputation();
        protected abstract byte[] Career_Events_12_BestFinish();
        protected abstract byte[] Career_Events_12_Custom_pba();
        protected abstract byte[] Career_Events_12_Custom_pbd();
        protected abstract byte[] Career_Events_12_Reputation();
        protected abstract byte[] Career_Events_13_AvailableReputation();
        protected abstract byte[] Career_Events_13_BestFinish();
        protected abstract byte[] Career_Events_13_Custom_pba();
        protected abstract byte[] Career_Events_13_Custom_pbd();
        protected abstract byte[] Career_Events_13_Reputation();
        protected abstract byte[] Career_Events_14_AvailableReputation();
        protected abstract byte[] Career_Events_14_BestFinish();
        protected abstract byte[] Career_Events_14_Custom_pba();
        protected abstract byte[] Career_Events_14_Custom_pbd();
        protected abstract byte[] Career_Events_14_Reputation();
        protected abstract byte[] Career_Events_15_AvailableReputation();
        protected abstract byte[] Career_Events_15_BestFinish();
        protected abstract byte[] Career_Events_15_Custom_pba();
        protected abstract byte[] Career_Events_15_Custom_pbd();
        protected abstract byte[] Career_Events_15_Reputation();
        protected abstract byte[] Career_Events_16_AvailableReputation();
        protected abstract byte[] Career_Events_16_BestFinish();
        protected abstract byte[] Career_Events_16_Custom_pba();
        protected abstract byte[] Career_Events_16_Custom_pbd();
        protected abstract byte[] Career_Events_16_Reputation();
        protected abstract byte[] Career_Events_17_AvailableReputation();
        protected abstract byte[] Career_Events_17_BestFinish();
        protected abstract byte[] Career_Events_17_Custom_pba();
        protected abstract byte[] Career_Events_17_Custom_pbd();
        protected abstract byte[] Career_Events_17_Reputation();
        protected abstract byte[] Career_Events_18_AvailableReputation();
        protected abstract byte[] Career_Events_18_BestFinish();
        protected abstract byte[] Career_Events_18_Custom_pba();
        protected abstract byte[] Career_Events_18_Custom_pbd();
        protected abstract byte[] Career_Events_18_Reputation();
        protected abstract byte[] Career_Events_19_AvailableReputation();
        protected abstract byte[] Career_Events_19_BestFinish();
        protected abstract byte[] Career_Events_19_Custom_pba();
        protected abstract byte[] Career_Events_19_Custom_pbd();
        protected abstract byte[] Career_Events_19_Reputation();
        protected abstract byte[] Career_Events_20_AvailableReputation();
        protected abstract byte[] Career_Events_20_BestFinish();
        protected abstract byte[] Career_Events_20_Custom_pba();
        protected abstract byte[] Career_Events_20_Custom_pbd();
        protected abstract byte[] Career_Events_20_Reputation();
        protected abstract byte[] Career_Events_21_AvailableReputation();
        protected abstract byte[] Career_Events_21_BestFinish();
        protected abstract byte[] Career_Events_21_Custom_pba();
        protected abstract byte[] Career_Events_21_Custom_pbd();
        protected abstract byte[] Career_Events_21_Reputation();
        protected abstract byte[] Career_Events_22_AvailableReputation();
        protected abstract byte[] Career_Events_22_BestFinish();
        protected abstract byte[] Career_Events_22_Custom_pba();
        protected abstract byte[] Career_Events_22_Custom_pbd();
        protected abstract byte[] Career_Events_22_Reputation();
        protected abstract byte[] Career_Events_23_AvailableReputation();
        protected abstract byte[] Career_Events_23_BestFinish();
        protected abstract byte[] Career_Events_23_Custom_pba();
        protected abstract byte[] Career_Events_23_Custom_pbd();
        protected abstract byte[] Career_Events_23_Reputation();
        protected abstract byte[] Career_Events_24_AvailableReputation();
        protected abstract byte[] Career_Events_24_BestFinish();
        protected abstract byte[] Career_Events_24_Custom_pba();
        protected abstract byte[] Career_Events_24_Custom_pbd();
        protected abstract byte[] Career_Events_24_Reputation();
        protected abstract byte[] Career_Events_25_AvailableReputation();
        protected abstract byte[] Career_Events_25_BestFinish();
        protected abstract byte[] Career_Events_25_Custom_pba();
        protected abstract byte[] Career_Events_25_Custom_pbd();
        protected abstract byte[] Career_Events_25_Reputation();
        protected abstract byte[] Career_Events_26_AvailableReputation();
        protected abstract byte[] Career_Events_26_BestFinish();
        protected abstract byte[] Career_Events_26_Custom_pba();
        protected abstract byte[] Career_Events_26_Custom_pbd();
        protected abstract byte[] Career_Events_26_Reputation();
        protected abstract byte[] Career_Events_27_AvailableReputation();
        protected abstract byte[] Career_Events_27_BestFinish();
        protected abstract byte[] Career_Events_27_Custom_pba();
        protected abstract byte[] Career_Events_27_Custom_pbd();
        protected abstract byte[] Career_Events_27_Reputation();
        protected abstract byte[] Career_Events_28_AvailableReputation();
        protected abstract byte[] Career_Events_28_BestFinish();
        protected abstract byte[] Career_Events_28_Custom_pba();
        protected abstract byte[] Career_Events_28_Custom_pbd();
        protected abstract byte[] Career_Events_28_Reputation();
        protected abstract byte[] Career_Events_29_AvailableReputation();
        protected abstract byte[] Career_Events_29_BestFinish();
        protected abstract byte[] Career_Events_29_Custom_pba();
        protected abstract byte[] Career_Events_29_Custom_pbd();
        protected abstract byte[] Career_Events_29_Reputation();
        /// <summary>
        /// The four unnumbered Career_Events_ members. Each has exactly one case, so each one's
        /// bytes appear only in the salt of the key that hashes to that label.
        /// </summary>
        protected abstract byte[] Career_Events_LastDisplayedId();
        protected abstract byte[] Career_Events_LastDisplayedAdWatchedId();
        protected abstract byte[] Career_Events_LastUnlockedId();
        protected abstract byte[] Career_Events_LastUnlockedAdWatchedId();
        /// <summary>
        /// Career_LastBat and the reputation members, including the negative and positive ODIVS_
        /// pairs, each with its own case.
        /// </summary>
        protected abstract byte[] Career_LastBat();
        protected abstract byte[] Career_NegativeReputation();
        protected abstract byte[] Career_NegativeReputationOther_ODIVS_KnownValues();
        protected abstract byte[] Career_NegativeReputationOther_ODIVS_Value();
        protected abstract byte[] Career_PositiveReputation();
        protected abstract byte[] Career_PositiveReputationOther_ODIVS_KnownValues();
        protected abstract byte[] Career_PositiveReputationOther_ODIVS_Value();
        /// <summary>
        /// Seventy-four Career_Trophies_ members, an IsWon and a Reputation for each number from 00
        /// to 36.
        /// </summary>
        protected abstract byte[] Career_Trophies_00_IsWon();
        protected abstract byte[] Career_Trophies_00_Reputation();
        protected abstract byte[] Career_Trophies_01_IsWon();
        protected abstract byte[] Career_Trophies_01_Reputation();
        protected abstract byte[] Career_Trophies_02_IsWon();
        protected abstract byte[] Career_Trophies_02_Reputation();
        protected abstract byte[] Career_Trophies_03_IsWon();
        protected abstract byte[] Career_Trophies_03_Reputation();
        protected abstract byte[] Career_Trophies_04_IsWon();
        protected abstract byte[] Career_Trophies_04_Reputation();
        protected abstract byte[] Career_Trophies_05_IsWon();
        protected abstract byte[] Career_Trophies_05_Reputation();
        protected abstract byte[] Career_Trophies_06_IsWon();
        protected abstract byte[] Career_Trophies_06_Reputation();
        protected abstract byte[] Career_Trophies_07_IsWon();
        protected abstract byte[] Career_Trophies_07_Reputation();
        protected abstract byte[] Career_Trophies_08_IsWon();
        protected abstract byte[] Career_Trophies_08_Reputation();
        protected abstract byte[] Career_Trophies_09_IsWon();
        protected abstract byte[] Career_Trophies_09_Reputation();
        protected abstract byte[] Career_Trophies_10_IsWon();
        protected abstract byte[] Career_Trophies_10_Reputation();
        protected abstract byte[] Career_Trophies_11_IsWon();
        protected abstract byte[] Career_Trophies_11_Reputation();
        protected abstract byte[] Career_Trophies_12_IsWon();
        protected abstract byte[] Career_Trophies_12_Reputation();
        protected abstract byte[] Career_Trophies_13_IsWon();
        protected abstract byte[] Career_Trophies_13_Reputation();
        protected abstract byte[] Career_Trophies_14_IsWon();
        protected abstract byte[] Career_Trophies_14_Reputation();
        protected abstract byte[] Career_Trophies_15_IsWon();
        protected abstract byte[] Career_Trophies_15_Reputation();
        protected abstract byte[] Career_Trophies_16_IsWon();
        protected abstract byte[] Career_Trophies_16_Reputation();
        protected abstract byte[] Career_Trophies_17_IsWon();
        protected abstract byte[] Career_Trophies_17_Reputation();
        protected abstract byte[] Career_Trophies_18_IsWon();
        protected abstract byte[] Career_Trophies_18_Reputation();
        protected abstract byte[] Career_Trophies_19_IsWon();
        protected abstract byte[] Career_Trophies_19_Reputation();
        protected abstract byte[] Career_Trophies_20_IsWon();
        protected abstract byte[] Career_Trophies_20_Reputation();
        protected abstract byte[] Career_Trophies_21_IsWon();
        protected abstract byte[] Career_Trophies_21_Reputation();
        protected abstract byte[] Career_Trophies_22_IsWon();
        protected abstract byte[] Career_Trophies_22_Reputation();
        protected abstract byte[] Career_Trophies_23_IsWon();
        protected abstract byte[] Career_Trophies_23_Reputation();
        protected abstract byte[] Career_Trophies_24_IsWon();
        protected abstract byte[] Career_Trophies_24_Reputation();
        protected abstract byte[] Career_Trophies_25_IsWon();
        protected abstract byte[] Career_Trophies_25_Reputation();
        protected abstract byte[] Career_Trophies_26_IsWon();
        protected abstract byte[] Career_Trophies_26_Reputation();
        protected abstract byte[] Career_Trophies_27_IsWon();
        protected abstract byte[] Career_Trophies_27_Reputation();
        protected abstract byte[] Career_Trophies_28_IsWon();
        protected abstract byte[] Career_Trophies_28_Reputation();
        protected abstract byte[] Career_Trophies_29_IsWon();
        protected abstract byte[] Career_Trophies_29_Reputation();
        protected abstract byte[] Career_Trophies_30_IsWon();
        protected abstract byte[] Career_Trophies_30_Reputation();
        protected abstract byte[] Career_Trophies_31_IsWon();
        protected abstract byte[] Career_Trophies_31_Reputation();
        protected abstract byte[] Career_Trophies_32_IsWon();
        protected abstract byte[] Career_Trophies_32_Reputation();
        protected abstract byte[] Career_Trophies_33_IsWon();
        protected abstract byte[] Career_Trophies_33_Reputation();
        protected abstract byte[] Career_Trophies_34_IsWon();
        protected abstract byte[] Career_Trophies_34_Reputation();
        protected abstract byte[] Career_Trophies_35_IsWon();
        protected abstract byte[] Career_Trophies_35_Reputation();
        protected abstract byte[] Career_Trophies_36_IsWon();
        protected abstract byte[] Career_Trophies_36_Reputation();
        /// <summary>
        /// CareerStatus, paired with the single case of that name.
        /// </summary>
        protected abstract byte[] CareerStatus();
        /// <summary>
        /// Separate from GetDeviceId. This member returns table bytes for one key and runs only
        /// when that key is looked up, while GetDeviceId runs on every local lookup, whichever key
        /// is asked for.
        /// </summary>
        protected abstract byte[] DeviceId();
        /// <summary>
        /// Twenty History_ members, one per case. Each is called with no arguments, so an override
        /// cannot tell which caller or which public method triggered it.
        /// </summary>
        protected abstract byte[] History_BoostRefilled();
        protected abstract byte[] History_ClubBinderOpened();
        protected abstract byte[] History_DartsOfFuryAcknowledged();
        protected abstract byte[] History_DisplayForum();
        protected abstract byte[] History_DontPromptToSignIntoGameService();
        protected abstract byte[] History_InitialRun();
        protected abstract byte[] History_InstallationDate();
        protected abstract byte[] History_LastDartsOfFuryAdShown();
        protected abstract byte[] History_LastForumCheck();
        protected abstract byte[] History_LastGameCenterStateOfWorldReport();
        protected abstract byte[] History_LastQuickTip();
        protected abstract byte[] History_LastNewsCheck();
        protected abstract byte[] History_LatestVersion();
        protected abstract byte[] History_Licensed();
        protected abstract byte[] History_PauseTab();
        protected abstract byte[] History_RunningTime();
        protected abstract byte[] History_TutorialViewed();
        protected abstract byte[] History_WelcomedToVersion();
        protected abstract byte[] History_YouGoldedEverythingDisplayed();
        protected abstract byte[] History_YouWonWorldChampsDisplayed();
        /// <summary>
        /// Three Multiplayer_ members.
        /// </summary>
        protected abstract byte[] Multiplayer_Arena();
        protected abstract byte[] Multiplayer_Bat();
        protected abstract byte[] Multiplayer_BestOf();
        /// <summary>
        /// Two Notifications_ members.
        /// </summary>
        protected abstract byte[] Notifications_BatUnlocked();
        protected abstract byte[] Notifications_LevelUnlocked();
        /// <summary>
        /// Seven Preferences_ members, matching the seven Preferences_ cases.
        /// </summary>
        protected abstract byte[] Preferences_Ambient();
        protected abstract byte[] Preferences_Ball();
        protected abstract byte[] Preferences_Grip();
        protected abstract byte[] Preferences_Music();
        protected abstract byte[] Preferences_Offset();
        protected abstract byte[] Preferences_Opacity();
        protected abstract byte[] Preferences_Touch();
        /// <summary>
        /// Six Profile_ members.
        /// </summary>
        protected abstract byte[] Profile_Flag();
        protected abstract byte[] Profile_Language();
        protected abstract byte[] Profile_Name();
        protected abstract byte[] Profile_PlayerCardAwarded();
        protected abstract byte[] Profile_Prestige();
        protected abstract byte[] Profile_Skin();
        /// <summary>
        /// Six Purchases_ members. Like all the others, an override that returns an empty array
        /// gives its key the same salts as an unknown key.
        /// </summary>
        protected abstract byte[] Purchases_AdBlock();
        protected abstract byte[] Purchases_Arcade();
        protected abstract byte[] Purchases_Boost();
        protected abstract byte[] Purchases_BoostApplications();
        protected abstract byte[] Purchases_BoostLevel();
        protected abstract byte[] Purchases_Career();
        /// <summary>
        /// Six QuickGame_ members.
        /// </summary>
        protected abstract byte[] QuickGame_BoostLevel();
        protected abstract byte[] QuickGame_LastArena();
        protected abstract byte[] QuickGame_LastBat();
        protected abstract byte[] QuickGame_LastBestOfGames();
        protected abstract byte[] QuickGame_LastOpponent();
        protected abstract byte[] QuickGame_LastSpeed();
        /// <summary>
        /// Four RateUsScheduler_ members.
        /// </summary>
        protected abstract byte[] RateUsScheduler_AppStoreOpenedVersion();
        protected abstract byte[] RateUsScheduler_EmailAppOpenedVersion();
        protected abstract byte[] RateUsScheduler_NeverAskToRate();
        protected abstract byte[] RateUsScheduler_NextDisplayInSeconds();
        /// <summary>
        /// Twelve Trophies_ members, separate from the Career_Trophies_ declarations above.
        /// </summary>
        protected abstract byte[] Trophies_Complete5Tournaments_Count();
        protected abstract byte[] Trophies_Play100Games_Count();
        protected abstract byte[] Trophies_Play13Games_Count();
        protected abstract byte[] Trophies_Play500Rallies_Count();
        protected abstract byte[] Trophies_Play75Rallies_Count();
        protected abstract byte[] Trophies_PlayAndWinWithEveryBatInTheRange_TokenisedList();
        protected abstract byte[] Trophies_WinAMatchBoostFree_BoostUsed();
        protected abstract byte[] Trophies_WinATournamentBoostFree_BoostUsed();
        protected abstract byte[] Trophies_WinTheSameEventThreeTimesInARow_Count();
        protected abstract byte[] Trophies_WinTheSameEventThreeTimesInARow_Event();
        protected abstract byte[] Trophies_WinTwoEventsBackToBack_Count();
        protected abstract byte[] Trophies_WinWorldChampsBoostFree_BoostUsed();
        /// <summary>
        /// Four Tutorial_Lesson members close the list.
        /// </summary>
        protected abstract byte[] Tutorial_Lesson00();
        protected abstract byte[] Tutorial_Lesson01();
        protected abstract byte[] Tutorial_Lesson02();
        /// <summary>
        /// Last member of the table. A member added after it also needs a case in GetAsBytes whose
        /// label is its key's hash. Without that case the override still compiles, but nothing in
        /// the base calls it.
        /// </summary>
        protected abstract byte[] Tutorial_Lesson03();
    }
}
