/*
 * OSC stores an id, a flag, a finish callback and a content key on top of seven values passed to
 * its base. PSC builds a BSC state from that config and gets its MB object from an HQC factory. It
 * saves and restores the state through OZD snapshots, and on finishing hands the state to the
 * config's callback. RSC describes an entry by id, name, address and port, with a QSC record of
 * per-entry results, and converts to and from GAE and IAE data. ATC is a generic base that wires
 * retry, resume and quit handling through an XTB, and OUC holds three strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OSC : QT
    {
        /// <summary>
        /// Key passed to LQ.KQ.AQ.XP.LB when content is created; it defaults to the empty string.
        /// </summary>
        private readonly string _contentKey;

        private bool _flag;
        private int _id;
        private Action<BSC> _onFinished;

        /// <summary>
        /// The seven numbers go straight to the base constructor. Id, flag and callback are stored
        /// through private setters, so they cannot change after construction, and HC is always set
        /// to HMD.FMD.BB.
        /// </summary>
        public OSC(int id, int value1, int value2, int value3, int value4, int value5, int value6, int value7, bool flag, Action<BSC> onFinished, string contentKey = "") : base(value1, value2, value3, value4, value5, value6, value7)
        {
            _contentKey = contentKey;
            set_XC(id);
            set_BD(flag);
            set_RC(onFinished);
            set_HC(HMD.FMD.BB);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public bool  get_BD()
        {
            return _flag;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_BD(bool value)
        {
            _flag = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public int   get_XC() => _id;

        [System.Runtime.CompilerServices.SpecialName]
        private void set_XC(int value)
        {
            _id = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public Action<BSC> get_RC() => _onFinished;

        [System.Runtime.CompilerServices.SpecialName]
        private void set_RC(Action<BSC> value)
        {
            _onFinished = value;
        }

        /// <summary>
        /// Passes CreateContent as a delegate instead of calling it, so the lookup by _contentKey
        /// runs each time that delegate is invoked rather than here.
        /// </summary>
        protected override void FC()
        {
            set_LC(CreateContent);
        }

        private CN CreateContent()
        {
            return LQ.KQ.AQ.XP.LB(_contentKey);
        }
    }

    public sealed class PSC : UJC
    {
        private readonly OSC _config;

        private readonly HQC _factory;
        /// <summary>
        /// Rebuilt from _config in both MC and LC, so any earlier state is dropped.
        /// </summary>
        private          BSC _state;

        public PSC(SDC scene, OSC config, HQC factory, bool flag) : base(scene, flag)
        {
            _config = config;
            _factory = factory;
        }

        /// <summary>
        /// Builds a fresh BSC from the config's XC, BC, DC and CC, then the MB object from it,
        /// before base.MC runs, so the base step sees both in place.
        /// </summary>
        public override void MC(FZD data)
        {
            _state = new BSC(_config.get_XC(), _config.get_BC(), _config.get_DC(), _config.get_CC());
            MB = _factory.AB(_config,_state,RB,BD,AD,OC);
            base.MC(data);
        }

        /// <summary>
        /// Saves in a fixed order: the state's own data into snapshot.MB, then the base fields
        /// through base.FC, then MB's part through MB.YC. The one OZD is then wrapped in an SZD,
        /// and NC reads back only its MB.
        /// </summary>
        public override SZD FC()
        {
            OZD snapshot;
            OZD created = new OZD();
            created.MB = _state.FC();
            snapshot = created;
            base.FC(snapshot);
            MB.YC(snapshot);
            SZD result = new SZD();
            result.CB = snapshot;
            return result;
        }

        /// <summary>
        /// Same setup as MC but without the base call; it then chains EB, GB and FB on MB's VC and
        /// UC values with no completion action.
        /// </summary>
        protected override void LC()
        {
            _state = new BSC(_config.get_XC(), _config.get_BC(), _config.get_DC(), _config.get_CC());
            MB = _factory.AB(_config,_state,RB,BD,AD,OC);
            Dalvitro.Unity.TTT.Runtime.KC.EB(MB.VC).GB(MB.UC).FB(default(System.Action));
        }

        /// <summary>
        /// A VB of 1 takes the KC path and also calls AJC.YIC.ED, while any other value, 0 or 2
        /// included, takes XC. The summary is shown after either branch.
        /// </summary>
        protected override void IC()
        {
            base.IC();
            ED(_state.get_VB());
            if(_state.get_VB() == 1)
            {
                KC();
                AJC.YIC.ED();
            }
            else
            {
                XC();
            }
            ShowSummary();
        }

        /// <summary>
        /// The config callback gets the state first. Then VB at or below 2 picks FB and above 2
        /// picks DB: VB 2 gives FB and VB 3 gives DB. base.OC runs last.
        /// </summary>
        protected override void OC()
        {
            _config.get_RC()(_state);
            if(_state.get_VB() <= 2)
            {
                KRB.get_GB().get_FB().FB();
            }
            else
            {
                KRB.get_GB().get_FB().DB();
            }
            base.OC();
        }

        /// <summary>
        /// Expects the OZD built by FC. Only its MB is restored, into the existing _state, so MC or
        /// LC must have created that state first.
        /// </summary>
        protected override void NC(FZD data)
        {
            OZD snapshot = (OZD)data;
            _state.EC(snapshot.MB);
        }

        /// <summary>
        /// DD gets the owner, title, mode and a description looked up from the same mode through
        /// CDC.HB. YO then gets the state's XB with the config id, and ZO the bonus WC computes
        /// from AC and YB.
        /// </summary>
        private void ShowSummary()
        {
            var bonus       = WC(_state.get_AC(), _state.get_YB());
            var owner       = DB;
            var title       = _state.get_WB();
            var mode        = _state.get_ZB();
            string description = CDC.HB(_state.get_ZB());
            DD(owner, title, mode, false, description);
            KB.YO(_state.get_XB(),_config.get_XC());
            KB.ZO(bonus);
            ((QCB)KB).TO(null);
        }
    }

    public sealed class RSC
    {
        /// <summary>
        /// Null until WB assigns an id; get_QB reports whether one has been set.
        /// </summary>
        private int? _assignedId;
        private int  _port;
        private string _address;
        private int _id;
        private bool _isDefault;
        private bool _isAlternate;
        private bool _isLocal;
        private string _name;
        private QSC _history;

        /// <summary>
        /// Restores every field from a GAE, including the history from data.IB. XB writes the same
        /// nine fields back, so the two form a round trip.
        /// </summary>
        public RSC(GAE data)
        {
            set_MB(data.AB);
            set_NB(data.BB);
            set_PB(data.CB);
            set_RB(data.DB);
            set_SB(data.EB);
            set_TB(data.FB);
            set_OB(data.GB);
            set_UB(data.HB);
            set_VB(new QSC(data.IB));
        }

        /// <summary>
        /// _isDefault is derived: it is true only when the entry is neither local nor alternate.
        /// The history starts empty, and all three factories below use this constructor.
        /// </summary>
        private RSC(int id, string name, string address, int port, bool isLocal, bool isAlternate)
        {
            set_PB(id);
            set_TB(isLocal);
            set_SB(isAlternate);
            set_UB(name);
            set_OB(address);
            set_NB(port);
            set_RB(!isLocal && !isAlternate);
            set_VB(new QSC());
        }

        /// <summary>
        /// Builds a local entry with id -1, using the host as both name and address. ushort limits
        /// the port to 0 to 65535; JB("h", 80) gives local true, alternate false and default false.
        /// </summary>
        public static RSC JB(string host, ushort port)
        {
            int  id = -1;
            string address =  host;
            string name =  host;
            string label =  address;
            var    portValue =  port;
            bool  alternate = false;
            return new RSC(id, name, label, (int)portValue, true, alternate);
        }

        /// <summary>
        /// Neither local nor alternate, so the constructor marks this entry as default.
        /// </summary>
        public static RSC KB(int id, string name, string address, int port)
        {
            int idValue = id;
            string nameValue = name;
            string addressValue = address;
            int portValue = port;
            const bool alternate = false;
            return new RSC(idValue, nameValue, addressValue, portValue, false, alternate);
        }

        /// <summary>
        /// Alternate and not local, so this entry is not default.
        /// </summary>
        public static RSC LB(int id, string name, string address, int port)
        {
            int idValue = id;
            string nameValue = name;
            string addressValue = address;
            int portValue = port;
            const bool alternate = true;
            return new RSC(idValue, nameValue, addressValue, portValue, false, alternate);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public int? get_MB()
        {
            return _assignedId;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_MB(int? value)
        {
            _assignedId = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public int get_NB() => _port;

        [System.Runtime.CompilerServices.SpecialName]
        private void set_NB(int value)
        {
            _port = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string get_OB()
        {
            return _address;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_OB(string value)
        {
            _address = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public int get_PB() => _id;

        [System.Runtime.CompilerServices.SpecialName]
        private void set_PB(int value)
        {
            _id = value;
        }

        /// <summary>
        /// True once WB has stored an id or a GAE carried a non-null AB.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public bool get_QB()
        {
            return get_MB() != null;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public bool get_RB() => _isDefault;

        [System.Runtime.CompilerServices.SpecialName]
        private void set_RB(bool value)
        {
            _isDefault = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public bool get_SB() => _isAlternate;

        [System.Runtime.CompilerServices.SpecialName]
        private void set_SB(bool value)
        {
            _isAlternate = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public bool get_TB() => _isLocal;

        [System.Runtime.CompilerServices.SpecialName]
        private void set_TB(bool value)
        {
            _isLocal = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string get_UB()
        {
            return _name;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_UB(string value)
        {
            _name = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public QSC get_VB() => _history;

        [System.Runtime.CompilerServices.SpecialName]
        private void set_VB(QSC value)
        {
            _history = value;
        }

        /// <summary>
        /// Stores the id, after which get_QB returns true; a second call overwrites it.
        /// </summary>
        public void WB(int id)
        {
            set_MB(id);
        }

        public GAE XB()
        {
            return new GAE
            {
                AB = get_MB(),
                BB = get_NB(),
                CB = get_PB(),
                DB = get_RB(),
                EB = get_SB(),
                FB = get_TB(),
                GB = get_OB(),
                HB = get_UB(),
                IB = get_VB().OB()
            };
        }


        /// <summary>
        /// Keeps five parallel lists, one element per recorded entry, plus a separate entry count.
        /// PB appends one element to each list and NB removes the last of each, so those two calls
        /// keep the lengths equal. Lengths read from an IAE are taken as they come.
        /// </summary>
        public sealed class QSC
        {
            private readonly IList<int> _amounts;

            private readonly IList<int> _counts;

            private readonly IList<int> _failures;

            private readonly IList<int> _extras;

            private readonly IList<int> _successes;

            private int _entryCount;
            /// <summary>
            /// Shared delegate for Total, created on first use and reused afterwards.
            /// </summary>
            private static Func<int, int> _identity;

            /// <summary>
            /// ToList copies each array, so later changes here do not touch the IAE's arrays. The
            /// count comes from FB and is not checked against the list lengths.
            /// </summary>
            public QSC(IAE data)
            {
                _amounts   = data.GB.ToList();
                _counts    = data.HB.ToList();
                _failures  = data.IB.ToList();
                set_KB(data.FB);
                _extras    = data.JB.ToList();
                _successes = data.KB.ToList();
            }

            public QSC()
            {
                _amounts   = new List<int>();
                _counts    = new List<int>();
                _failures  = new List<int>();
                _extras    = new List<int>();
                _successes = new List<int>();
            }

            /// <summary>
            /// Each total is recomputed from its list on every call; an empty list gives 0.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public int get_HB()
            {
                return Total(_amounts);
            }

            [System.Runtime.CompilerServices.SpecialName]
            public int get_IB()
            {
                return Total(_counts);
            }

            [System.Runtime.CompilerServices.SpecialName]
            public int get_JB()
            {
                return Total(_failures);
            }

            [System.Runtime.CompilerServices.SpecialName]
            public int get_KB() => _entryCount;

            [System.Runtime.CompilerServices.SpecialName]
            private void set_KB(int value)
            {
                _entryCount = value;
            }

            [System.Runtime.CompilerServices.SpecialName]
            public int get_LB()
            {
                return Total(_extras);
            }

            [System.Runtime.CompilerServices.SpecialName]
            public int get_MB()
            {
                return Total(_successes);
            }

            /// <summary>
            /// The count goes down by one through UJ.GB, with 0 as its other argument. Each list
            /// loses its last element, and RemoveLast leaves empty lists alone, so the lists never
            /// go below zero length.
            /// </summary>
            public void NB()
            {
                set_KB(UJ.GB(get_KB() - 1, 0));
                RemoveLast(_amounts);
                RemoveLast(_counts);
                RemoveLast(_failures);
                RemoveLast(_extras);
                RemoveLast(_successes);
            }

            public IAE OB()
            {
                return new IAE
                {
                    GB = _amounts.ToArray(),
                    HB = _counts.ToArray(),
                    IB = _failures.ToArray(),
                    FB = get_KB(),
                    JB = _extras.ToArray(),
                    KB = _successes.ToArray()
                };
            }

            /// <summary>
            /// Unpacks DB's JB, GB, EB and IB as success, count, amount and extra.
            /// </summary>
            public void PB(TMD result)
            {
                PB(result.get_DB().get_JB(), result.get_DB().get_GB(), result.get_DB().get_EB(), result.get_DB().get_IB());
            }

            /// <summary>
            /// Success is stored twice, as 1 in successes and 0 in failures or the reverse, so
            /// get_MB plus get_JB equals the number of entries recorded this way. PB(false, 3, 10,
            /// 2) adds 0 to successes, 1 to failures, 3 to counts, 10 to amounts and 2 to extras.
            /// </summary>
            public void PB(bool success, int count, int amount, int extra)
            {
                set_KB(get_KB() + 1);
                _successes.Add(success ? 1 : 0);
                _amounts.Add(amount);
                _extras.Add(extra);
                _failures.Add(!success ? 1 : 0);
                _counts.Add(count);
            }

            /// <summary>
            /// Does nothing on an empty list, which keeps NB from throwing when there is no
            /// history.
            /// </summary>
            private static void RemoveLast(IList<int> values)
            {
                if(values.Count <= 0)
                {
                    return;
                }
                values.RemoveAt(values.Count - 1);
            }

            /// <summary>
            /// Projects each value through the cached identity delegate and sums the results, so
            /// the result is simply the sum; an empty sequence gives 0.
            /// </summary>
            private static int Total(IEnumerable<int> values)
            {
                var items = values;
                if((object)_identity == null)
                {
                    _identity = Identity;
                }
                return items.Select(_identity).Sum();
            }

            private static int Identity(int value)
            {
                return value;
            }
        }
    }

    /// <summary>
    /// The UB owner of type A is passed to every XTB step, and TB is replaced each time GC runs.
    /// </summary>
    public abstract class ATC<A> : MT where A : BNB
    {
        protected MMB TB;
        protected  A  UB;
        protected  QIC VB;
        protected XTB WB;

        protected abstract string PC(ODD mode);

        protected abstract void QC();

        protected abstract void SC(SMD message);

        protected abstract void TC(SMD message);

        protected ATC(RYD data) : base(data, true)
        {
        }

        protected ATC(SDC scene) : base(scene, true, (Func<int>)null)
        {
        }

        protected override void IC()
        {
            base.IC();
            AJC.YIC.ID();
        }

        protected override void JC()
        {
            IJ.AB(TB);
        }

        protected override void KC()
        {
            base.KC();
            AJC.YIC.JD(AB.get_HB());
        }

        protected void RC()
        {
            Dalvitro.Unity.TTT.Runtime.ZC.WC.HB();
            TR.get_MB().ID().WB(0f);
            TND.AB(UTC.CB, null, 1.1f);
        }

        /// <summary>
        /// Applies the target to VB right away. WB.PW is handed to BJ.AB(0.5f).BB as a callback
        /// rather than called here.
        /// </summary>
        protected virtual void RC(TID target, BDB result)
        {
            Dalvitro.Unity.TTT.Runtime.ZC.WC.HB();
            ApplyTarget(target);
            BJ.AB(0.5f).BB(delegate
            {
                WB.PW(result, UB);
            });
        }

        protected virtual void UC()
        {
        }

        /// <summary>
        /// Retry path: after confirmation, the UC hook runs before RetryStage, so a subclass can
        /// reset its own data first.
        /// </summary>
        protected void MD(BDB result)
        {
            ShowRestartDialog(delegate
            {
                UC();
                RetryStage(result);
            });
        }

        /// <summary>
        /// Resume path: unlike MD, it skips the UC hook.
        /// </summary>
        protected void ND(BDB result)
        {
            ShowRestartDialog(delegate
            {
                ResumeStage(result);
            });
        }

        /// <summary>
        /// The description comes from the subclass through the abstract PC for the same mode. BP
        /// runs after the bonus is set.
        /// </summary>
        protected void DD(string title, ODD mode, int bonus)
        {
            var owner = DB;
            var text = title;
            var kind = mode;
            string description = PC(mode);
            DD(owner, text, kind, false, description);
            KB.ZO(bonus);
            KB.BP();
            ((QCB)KB).TO(null);
        }

        /// <summary>
        /// The order matters here. VB gets its EC value, KC true and the target before IJ.AB
        /// receives the old TB. TB is then replaced by an MMB built from VB's TB. A new XTB is
        /// wired with ND and MD for its two restart paths, TC and SC for messages and QC for quit,
        /// and RO starts it.
        /// </summary>
        protected void GC(TID target)
        {
            AJC.YIC.HD(AB.get_HB());
            VB.set_EC(WID.ZB());
            VB.set_KC(true);
            ApplyTarget(target);
            IJ.AB(TB);
            TB = new MMB(VB.get_TB());
            var state = VB;
            A   owner  = UB;
            Action onQuit = QC;
            WB = new XTB(state, owner, AD, ND, MD, TC, SC, onQuit);
            WB.RO();
        }

        /// <summary>
        /// The target's VB value goes into both WB and DC of the shared VB state.
        /// </summary>
        private void ApplyTarget(TID target)
        {
            VB.set_FC(target);
            VB.set_WB(target.get_VB());
            VB.set_DC(target.get_VB());
        }

        private void RetryStage(BDB result)
        {
            GQB.DQB.TPB.FB();
            Dalvitro.Unity.TTT.Runtime.ZC.WC.HB();
            BJ.AB(0.6f).BB(delegate
            {
                WB.RW(result, UB);
            });
        }

        /// <summary>
        /// Differs from RetryStage only in the extra TR JE call and in calling TW instead of RW,
        /// both with the same 0.6 argument to BJ.AB.
        /// </summary>
        private void ResumeStage(BDB result)
        {
            GQB.DQB.TPB.FB();
            Dalvitro.Unity.TTT.Runtime.ZC.WC.HB();
            TR.get_MB().JE().WB(0f);
            BJ.AB(0.6f).BB(delegate
            {
                WB.TW(result, UB);
            });
        }

        /// <summary>
        /// The dialog is stored in IB and given onConfirm; MD and ND pass in the step to run after
        /// confirmation.
        /// </summary>
        private void ShowRestartDialog(System.Action onConfirm)
        {
            GQB.DQB.TPB.GB();
            KRB.get_GB().get_FB().HB();
            IB = MD.CB.CB<AHB>().get_TempWidgets().CreateCareerTournamentRestartLegacyDialog(onConfirm);
            ((QCB)IB).TO(null);
        }
    }

    /// <summary>
    /// Plain holder of three strings with public setters; each one stays null until it is set.
    /// </summary>
    public sealed class OUC
    {
        private string _first;

        private string _second;

        private string _third;

        public OUC()
        {
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string get_DB()
        {
            return _first;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_DB(string value)
        {
            _first = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string get_EB() => _second;

        [System.Runtime.CompilerServices.SpecialName]
        public void set_EB(string value)
        {
            _second = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string get_FB()
        {
            return _third;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_FB(string value)
        {
            _third = value;
        }
    }
}
