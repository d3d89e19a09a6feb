/*
 * Profile whose properties are backed by persisted datums. Flag and skin broadcast
 * P1FlagChangedEvent and P1SkinChangedEvent when they change; hasSpent and playerCardAwarded live
 * in the ILocalStore from the service locator rather than the store passed in. The Language setter
 * normalises codes before validation, and the Prestige setter reports every assignment to the game
 * service. The constructor reads history.OldInitialRun, so History must already be built.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Controllers;
using Dalvitro.Unity.TTT.Data.Datums;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Serializer;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Data
{
    public class ProfileForProd : Profile
    {
        private readonly IntDatum flag;
        private readonly BoolDatum hasSpent;
        private readonly StringDatum language;
        private readonly StringDatum name;
        private readonly BoolDatum playerCardAwarded;
        private readonly IntDatum prestige;
        private readonly IntDatum skin;

        public ProfileForProd(IDataStore localStore, History history)
        {
            // The callback casts the new int to ushort; values set through the Flag property are
            // already ushort, so the cast only truncates numbers that reached the store some other
            // way.
            flag = new IntDatum("Profile.Flag", 0, localStore, null, (o, n) => Context.Eventing.BroadcastEvent(new P1FlagChangedEvent((ushort)n)));
            // The default is the opposite of OldInitialRun, so the flag starts false on an old
            // initial run and true otherwise.
            hasSpent = new BoolDatum("Profile.Entered", !history.OldInitialRun, SL.Get<ILocalStore>());

            language = new StringDatum("Profile.Language", "en", localStore, SupportedLanguages.IsSupported, (s) => s);

            // Rejects null or empty names, then truncates: if NameMaxLength is 12, a 14-character
            // name keeps its first 12 characters.
            name = new StringDatum("Profile.Name", Config.DefaultName, localStore, s => !s.IsNullOrEmpty(), s => s.Length > NameMaxLength ? s.Substring(0, NameMaxLength) : s);

            playerCardAwarded = new BoolDatum("Profile.PlayerCardAwarded", false, SL.Get<ILocalStore>());
            // Prestige starts at 100 when nothing is stored, with no validation of later values.
            prestige = new IntDatum("Profile.Prestige", 100, localStore);
            skin = new IntDatum("Profile.Skin", 0, localStore, null, (o, n) => Context.Eventing.BroadcastEvent(new P1SkinChangedEvent((ushort)n)));
        }

        public override ushort Flag
        {
            get { return (ushort)flag.Value; }
            set { flag.Value = value; }
        }

        /// <summary>
        /// True once the name differs from Config.DefaultName, so setting the default name again
        /// makes this false.
        /// </summary>
        public override bool HasEnteredName => Name != Config.DefaultName;

        public override bool HasSpent
        {
            get { return hasSpent.Value; }
            set { hasSpent.Value = value; }
        }

        public override string Language
        {
            get { return language.Value; }
            set
            {
                // Null, empty or one-character codes fall back to English.
                if (value.IsNullOrEmpty() || value.Length < 2)
                {
                    M.LogWarning("Language was null, empty or short ({0}). Falling back on en", value);
                    language.Value = "en";
                    return;
                }

                // Any code starting with "pt" becomes "ptbr" and exactly "zh" becomes "zhcn";
                // other codes such as "zh-TW" pass through unchanged to the support check.
                if (value.StartsWith("pt"))
                    value = "ptbr";
                else if (value == "zh")
                    value = "zhcn";

                // The datum's own validator runs IsSupported again, so the fallback to "en" takes
                // effect only if "en" is itself supported.
                if (SupportedLanguages.IsSupported(value))
                    language.Value = value;
                else
                {
                    M.LogWarning("Rejecting invalid language: {0}. Falling back on en", value);
                    language.Value = "en";
                }
            }
        }

        public override string Name
        {
            get { return name.Value; }
            set { name.Value = value; }
        }

        public override bool PlayerCardAwarded
        {
            get { return playerCardAwarded.Value; }
            set { playerCardAwarded.Value = value; }
        }

        public override uint Prestige
        {
            get { return (uint)(prestige.Value); }
            set
            {
                // Stored as int: unchecked casts round-trip, so 3000000000 is saved as -1294967296
                // and reads back as 3000000000.
                prestige.Value = (int)value;
                // Reported after every assignment, including one that leaves the value unchanged
                // and is therefore not saved again.
                GameService.Instance.Report.PrestigeUpdate((uint)prestige.Value);
            }
        }

        public override ushort Skin
        {
            get { return (ushort)skin.Value; }
            set { skin.Value = value; }
        }

        /// <summary>
        /// Nothing to release: the datums hold no disposable resources.
        /// </summary>
        public override void Dispose()
        {
        }
    }
}
