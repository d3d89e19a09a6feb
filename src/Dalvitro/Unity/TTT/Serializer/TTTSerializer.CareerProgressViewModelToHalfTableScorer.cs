/*
 * Reads and writes several game-state DTOs in protocol-buffer wire format using protobuf-net's
 * ProtoReader and ProtoWriter. The methods are static overloads on a partial TypeModel subclass,
 * and the static type of the first argument picks the overload. Every Read here loops over field
 * headers and switches on the field number. It creates its target lazily, registers it with
 * NoteObject, merges values into any object passed in and skips unknown fields. Every Write here
 * first refuses derived types, then emits only fields that are non-null or, for plain numbers,
 * non-zero. Nested messages are framed by paired StartSubItem and EndSubItem calls around a
 * recursive Read or Write.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace Dalvitro.Unity.TTT.Serializer
{
 
    public sealed partial class TTTSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Deserializes one CareerProgressViewModelGameState message and merges into obj when a
        /// caller passes an existing instance. Fields absent from the stream keep their current
        /// values, and a later occurrence of the same field overwrites an earlier one. Strings and
        /// the nested sprite are stored only when non-null, while floats and booleans are stored as
        /// read. For example, a message holding only field 13 with 0.75 returns obj with
        /// NormalisedReputation set to 0.75 and every other member unchanged.
        /// </summary>
        private static Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState Read(Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState obj, ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader yields the next field number, or zero once the message or the
            // current sub-item bounds are exhausted, which ends the loop. Each case then consumes
            // exactly that field's payload, so the reader stays aligned on the next header.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // String scratch shared by every string case; it is declared afresh on each loop
                // pass, so a value never carries over from one field to the next.
                string tmp9;
                switch (num)
                {
                    case 1:
                        // The instance is created only when the first field arrives. NoteObject
                        // hands it to the reader before any member is set, so reference-tracked
                        // graphs can resolve it. Every case below repeats this guard because any
                        // field may come first.
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        tmp9 = source.ReadString();
                        // A null from ReadString is not stored, so an existing BlackPanelLine2 on
                        // a merged object survives; the same guard recurs for each string field
                        // below.
                        if (tmp9 != null)
                        {
                            obj.BlackPanelLine2 = tmp9;
                        }
                        break;
                    case 2:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp12 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp12, source);
                            obj = tmp12;
                        }
                        tmp9 = source.ReadString();
                        if (tmp9 != null)
                        {
                            obj.BlackPanelLine2Value = tmp9;
                        }
                        break;
                    case 3:
                        // Float scratch declared inside case 3 and reused by the float cases 6, 9,
                        // 13, 14 and 20, because all switch sections share one declaration scope.
                        // Each of those cases assigns it before reading it, as definite assignment
                        // requires.
                        float tmp14;
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp13 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp13, source);
                            obj = tmp13;
                        }
                        // ReadSingle reads a 32-bit IEEE value, so there is no null to guard
                        // against and the property is overwritten whenever field 3 is present.
                        tmp14 = source.ReadSingle();
                        obj.BlackPanelLine2ValueX = tmp14;
                        break;
                    case 4:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp16 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp16, source);
                            obj = tmp16;
                        }
                        tmp9 = source.ReadString();
                        if (tmp9 != null)
                        {
                            obj.BlackPanelLine3 = tmp9;
                        }
                        break;
                    case 5:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp19 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp19, source);
                            obj = tmp19;
                        }
                        tmp9 = source.ReadString();
                        if (tmp9 != null)
                        {
                            obj.BlackPanelLine3Value = tmp9;
                        }
                        break;
                    case 6:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp22 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp22, source);
                            obj = tmp22;
                        }
                        tmp14 = source.ReadSingle();
                        obj.BlackPanelLine3ValueX = tmp14;
                        break;
                    case 7:
                        // Boolean scratch shared in the same way with cases 10, 12 and 18, each of
                        // which assigns it before use.
                        bool tmp24;
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp23 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp23, source);
                            obj = tmp23;
                        }
                        tmp24 = source.ReadBoolean();
                        obj.DisplayTrophyBonus = tmp24;
                        break;
                    case 8:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp26 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp26, source);
                            obj = tmp26;
                        }
                        tmp9 = source.ReadString();
                        if (tmp9 != null)
                        {
                            obj.EventFinish = tmp9;
                        }
                        break;
                    case 9:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp29 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp29, source);
                            obj = tmp29;
                        }
                        tmp14 = source.ReadSingle();
                        obj.EventFinishX = tmp14;
                        break;
                    case 10:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp30 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp30, source);
                            obj = tmp30;
                        }
                        tmp24 = source.ReadBoolean();
                        obj.HasMedal = tmp24;
                        break;
                    case 11:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp32 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp32, source);
                            obj = tmp32;
                        }
                        // Field 11 is a nested SpriteDto message; the current MedalSprite,
                        // possibly null, is passed to the SpriteDto Read overload as its starting
                        // object.
                        Dalvitro.Unity.TTT.DTO.SpriteDto tmp34 = obj.MedalSprite;
                        // StartSubItem limits the reader to this field's length-delimited payload
                        // and returns a token that EndSubItem must receive after the nested read.
                        // Without that matching call, the outer message would stay bounded by the
                        // sprite's bytes.
                        ProtoBuf.SubItemToken token36 = ProtoBuf.ProtoReader.StartSubItem(source);
                        Dalvitro.Unity.TTT.DTO.SpriteDto tmpR36 = Read(tmp34, source);
                        ProtoBuf.ProtoReader.EndSubItem(token36, source);
                        Dalvitro.Unity.TTT.DTO.SpriteDto tmp35 = tmpR36;
                        // A null result from the nested read leaves MedalSprite as it was.
                        if (tmp35 != null)
                        {
                            obj.MedalSprite = tmp35;
                        }
                        break;
                    case 12:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp37 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp37, source);
                            obj = tmp37;
                        }
                        tmp24 = source.ReadBoolean();
                        obj.NewLevelUnlocked = tmp24;
                        break;
                    case 13:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp38 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp38, source);
                            obj = tmp38;
                        }
                        tmp14 = source.ReadSingle();
                        obj.NormalisedReputation = tmp14;
                        break;
                    case 14:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp39 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp39, source);
                            obj = tmp39;
                        }
                        tmp14 = source.ReadSingle();
                        obj.NormalisedStartingReputation = tmp14;
                        break;
                    case 15:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp41 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp41, source);
                            obj = tmp41;
                        }
                        tmp9 = source.ReadString();
                        if (tmp9 != null)
                        {
                            obj.ProsOpinion = tmp9;
                        }
                        break;
                    case 16:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp44 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp44, source);
                            obj = tmp44;
                        }
                        tmp9 = source.ReadString();
                        if (tmp9 != null)
                        {
                            obj.ProsOpinionStrap = tmp9;
                        }
                        break;
                    case 17:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp47 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp47, source);
                            obj = tmp47;
                        }
                        tmp9 = source.ReadString();
                        if (tmp9 != null)
                        {
                            obj.ProsOpinionTitle = tmp9;
                        }
                        break;
                    case 18:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp50 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp50, source);
                            obj = tmp50;
                        }
                        tmp24 = source.ReadBoolean();
                        obj.RequiresFade = tmp24;
                        break;
                    case 19:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp51 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp51, source);
                            obj = tmp51;
                        }
                        tmp9 = source.ReadString();
                        if (tmp9 != null)
                        {
                            obj.TotalReputation = tmp9;
                        }
                        break;
                    case 20:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp54 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp54, source);
                            obj = tmp54;
                        }
                        tmp14 = source.ReadSingle();
                        obj.TotalReputationX = tmp14;
                        break;
                    // Field numbers 21 and above still force the object into existence. SkipField
                    // then steps over them according to their wire type, so data carrying extra
                    // fields still reads.
                    default:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp56 = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp56, source);
                            obj = tmp56;
                        }
                        source.SkipField();
                        break;
                }
            }
            // A message with no fields never enters a case, so the instance is created here;
            // together with the cases above, this means the method never returns null.
            if (obj == null)
            {
                Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState tmp = new Dalvitro.Unity.TTT.DTO.CareerProgressViewModelGameState();
                ProtoBuf.ProtoReader.NoteObject(tmp, source);
                obj = tmp;
            }
            return obj;
        }
        
        /// <summary>
        /// Serializes EventGameState as up to six optional sub-messages, fields 1 to 6, one per
        /// event property. Each is written only when its property is non-null, so an object with
        /// only League set produces just field 5. If several properties are set, all of them are
        /// written in field order.
        /// </summary>
        private static void Write(Dalvitro.Unity.TTT.DTO.EventGameState value, ProtoBuf.ProtoWriter dest)
        {
            // Only an exact EventGameState is accepted; a derived instance is passed to
            // ThrowUnexpectedSubtype, which throws before any byte is written.
            if (value.GetType() != typeof(Dalvitro.Unity.TTT.DTO.EventGameState))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.EventGameState), value.GetType());
            }
            Dalvitro.Unity.TTT.DTO.QuickGameEventGameState tmp2 = value.QuickGame;
            if (tmp2 != null)
            {
                // WireType.String marks a length-delimited field. StartSubItem and EndSubItem wrap
                // the nested Write so the payload's length is recorded, and each token is closed
                // before the next field header is written.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(tmp2, dest);
                Write(tmp2, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
            }
            Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState tmp4 = value.Throwdown;
            if (tmp4 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem(tmp4, dest);
                // The cast to CareerEventGameState selects that type's Write overload. Throwdown
                // is encoded by it here, and so are Timed, Knockout, League and GroupBasedKnockout
                // below.
                Write((Dalvitro.Unity.TTT.DTO.CareerEventGameState)tmp4, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
            }
            Dalvitro.Unity.TTT.DTO.TimedEventGameState tmp6 = value.Timed;
            if (tmp6 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoWriter.StartSubItem(tmp6, dest);
                Write((Dalvitro.Unity.TTT.DTO.CareerEventGameState)tmp6, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token6, dest);
            }
            Dalvitro.Unity.TTT.DTO.KnockoutEventGameState tmp8 = value.Knockout;
            if (tmp8 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token8 = ProtoBuf.ProtoWriter.StartSubItem(tmp8, dest);
                Write((Dalvitro.Unity.TTT.DTO.CareerEventGameState)tmp8, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token8, dest);
            }
            Dalvitro.Unity.TTT.DTO.LeagueEventGameState tmp10 = value.League;
            if (tmp10 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token10 = ProtoBuf.ProtoWriter.StartSubItem(tmp10, dest);
                Write((Dalvitro.Unity.TTT.DTO.CareerEventGameState)tmp10, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token10, dest);
            }
            Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState tmp12 = value.GroupBasedKnockout;
            if (tmp12 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token12 = ProtoBuf.ProtoWriter.StartSubItem(tmp12, dest);
                Write((Dalvitro.Unity.TTT.DTO.CareerEventGameState)tmp12, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token12, dest);
            }
        }
        
        /// <summary>
        /// Deserializes EventGameState by merging each of fields 1 to 6 into the matching property.
        /// For example, if obj already has a Knockout and the stream carries field 4, that Knockout
        /// is handed to the nested read as its starting object. The returned instance is stored
        /// only when non-null.
        /// </summary>
        private static Dalvitro.Unity.TTT.DTO.EventGameState Read(Dalvitro.Unity.TTT.DTO.EventGameState obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.EventGameState tmp = new Dalvitro.Unity.TTT.DTO.EventGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        Dalvitro.Unity.TTT.DTO.QuickGameEventGameState tmp3 = obj.QuickGame;
                        ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // QuickGame has a Read overload of its own, so unlike fields 2 to 6 it
                        // needs no casts around the call.
                        Dalvitro.Unity.TTT.DTO.QuickGameEventGameState tmpR4 = Read(tmp3, source);
                        ProtoBuf.ProtoReader.EndSubItem(token4, source);
                        Dalvitro.Unity.TTT.DTO.QuickGameEventGameState tmp1 = tmpR4;
                        if (tmp1 != null)
                        {
                            obj.QuickGame = tmp1;
                        }
                        break;
                    case 2:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.EventGameState tmp7 = new Dalvitro.Unity.TTT.DTO.EventGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp7, source);
                            obj = tmp7;
                        }
                        Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState tmp10 = obj.Throwdown;
                        ProtoBuf.SubItemToken token9 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The current Throwdown is upcast so the CareerEventGameState overload
                        // reads it, and the result is cast back through object. A non-null result
                        // that is not a ThrowdownEventGameState makes this cast throw
                        // InvalidCastException, while null passes through and is then ignored.
                        Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState tmpR9 = (Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState)(object)Read((Dalvitro.Unity.TTT.DTO.CareerEventGameState)tmp10, source);
                        ProtoBuf.ProtoReader.EndSubItem(token9, source);
                        Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState tmp6 = tmpR9;
                        if (tmp6 != null)
                        {
                            obj.Throwdown = tmp6;
                        }
                        break;
                    case 3:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.EventGameState tmp12 = new Dalvitro.Unity.TTT.DTO.EventGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp12, source);
                            obj = tmp12;
                        }
                        // Fields 3 to 6 repeat the field-2 pattern with Timed, Knockout, League
                        // and GroupBasedKnockout respectively.
                        Dalvitro.Unity.TTT.DTO.TimedEventGameState tmp15 = obj.Timed;
                        ProtoBuf.SubItemToken token14 = ProtoBuf.ProtoReader.StartSubItem(source);
                        Dalvitro.Unity.TTT.DTO.TimedEventGameState tmpR14 = (Dalvitro.Unity.TTT.DTO.TimedEventGameState)(object)Read((Dalvitro.Unity.TTT.DTO.CareerEventGameState)tmp15, source);
                        ProtoBuf.ProtoReader.EndSubItem(token14, source);
                        Dalvitro.Unity.TTT.DTO.TimedEventGameState tmp11 = tmpR14;
                        if (tmp11 != null)
                        {
                            obj.Timed = tmp11;
                        }
                        break;
                    case 4:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.EventGameState tmp17 = new Dalvitro.Unity.TTT.DTO.EventGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp17, source);
                            obj = tmp17;
                        }
                        Dalvitro.Unity.TTT.DTO.KnockoutEventGameState tmp20 = obj.Knockout;
                        ProtoBuf.SubItemToken token19 = ProtoBuf.ProtoReader.StartSubItem(source);
                        Dalvitro.Unity.TTT.DTO.KnockoutEventGameState tmpR19 = (Dalvitro.Unity.TTT.DTO.KnockoutEventGameState)(object)Read((Dalvitro.Unity.TTT.DTO.CareerEventGameState)tmp20, source);
                        ProtoBuf.ProtoReader.EndSubItem(token19, source);
                        Dalvitro.Unity.TTT.DTO.KnockoutEventGameState tmp16 = tmpR19;
                        if (tmp16 != null)
                        {
                            obj.Knockout = tmp16;
                        }
                        break;
                    case 5:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.EventGameState tmp22 = new Dalvitro.Unity.TTT.DTO.EventGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp22, source);
                            obj = tmp22;
                        }
                        Dalvitro.Unity.TTT.DTO.LeagueEventGameState tmp25 = obj.League;
                        ProtoBuf.SubItemToken token24 = ProtoBuf.ProtoReader.StartSubItem(source);
                        Dalvitro.Unity.TTT.DTO.LeagueEventGameState tmpR24 = (Dalvitro.Unity.TTT.DTO.LeagueEventGameState)(object)Read((Dalvitro.Unity.TTT.DTO.CareerEventGameState)tmp25, source);
                        ProtoBuf.ProtoReader.EndSubItem(token24, source);
                        Dalvitro.Unity.TTT.DTO.LeagueEventGameState tmp21 = tmpR24;
                        if (tmp21 != null)
                        {
                            obj.League = tmp21;
                        }
                        break;
                    case 6:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.EventGameState tmp27 = new Dalvitro.Unity.TTT.DTO.EventGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp27, source);
                            obj = tmp27;
                        }
                        Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState tmp30 = obj.GroupBasedKnockout;
                        ProtoBuf.SubItemToken token29 = ProtoBuf.ProtoReader.StartSubItem(source);
                        Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState tmpR29 = (Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState)(object)Read((Dalvitro.Unity.TTT.DTO.CareerEventGameState)tmp30, source);
                        ProtoBuf.ProtoReader.EndSubItem(token29, source);
                        Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState tmp26 = tmpR29;
                        if (tmp26 != null)
                        {
                            obj.GroupBasedKnockout = tmp26;
                        }
                        break;
                    default:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.EventGameState tmp32 = new Dalvitro.Unity.TTT.DTO.EventGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp32, source);
                            obj = tmp32;
                        }
                        // Field numbers 7 and above are skipped, but they still leave a non-null
                        // result object.
                        source.SkipField();
                        break;
                }
            }
            if (obj == null)
            {
                Dalvitro.Unity.TTT.DTO.EventGameState tmp = new Dalvitro.Unity.TTT.DTO.EventGameState();
                ProtoBuf.ProtoReader.NoteObject(tmp, source);
                obj = tmp;
            }
            return obj;
        }
        
        /// <summary>
        /// Serializes GroupStageControllerGameState. Each non-null group becomes its own field-1
        /// sub-message, Schedule becomes sub-message field 2, and Table is a varint field 3.
        /// </summary>
        private static void Write(Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState value, ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState), value.GetType());
            }
            Dalvitro.Unity.TTT.DTO.TournamentGroupGameState[] tmp2 = value.Groups;
            if (tmp2 != null)
            {
                    foreach (Dalvitro.Unity.TTT.DTO.TournamentGroupGameState tmp3 in tmp2)
                    {
                        // Repeated messages are not packed, so each element gets its own header
                        // and length prefix. A null entry is skipped: Groups of [a, null, b]
                        // writes two field-1 entries and reads back as a two-element array.
                        if (tmp3 != null)
                        {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                            ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(tmp3, dest);
                            Write(tmp3, dest);
                            ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
                        }
                    }
            }
            Dalvitro.Unity.TTT.DTO.NPlayerLeagueScheduleGameState tmp6 = value.Schedule;
            if (tmp6 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoWriter.StartSubItem(tmp6, dest);
                Write(tmp6, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token6, dest);
            }
            // Table is nullable. Null writes nothing, while any value including 0 is written, so
            // the reader's Table becomes non-null exactly when a value was present.
            int? tmp8 = value.Table;
            if (tmp8.HasValue)
            {
                int tmp9 = tmp8.GetValueOrDefault();
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                // WriteInt32 with Variant sign-extends negatives, so a Table of -1 takes ten
                // bytes, whereas non-negative values below 128 take one.
                ProtoBuf.ProtoWriter.WriteInt32(tmp9, dest);
            }
        }
        
        /// <summary>
        /// Deserializes GroupStageControllerGameState. It appends groups to any existing Groups
        /// array rather than replacing it, merges Schedule into its current instance and overwrites
        /// Table with each field-3 value.
        /// </summary>
        private static Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState Read(Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState obj, ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState tmp = new Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        // Remembers the current field number so TryReadFieldHeader below consumes
                        // only further field-1 headers; a different header is left unread for the
                        // outer loop.
                        int tmp12 = source.FieldNumber;
                        Dalvitro.Unity.TTT.DTO.TournamentGroupGameState[] tmpResult5 = obj.Groups;
                        System.Collections.Generic.List<Dalvitro.Unity.TTT.DTO.TournamentGroupGameState> tmp68 = new System.Collections.Generic.List<Dalvitro.Unity.TTT.DTO.TournamentGroupGameState>();
                        // The do-while reads the first element, whose header the outer loop
                        // already consumed. It then keeps reading while the next header is also
                        // field 1, so a run of consecutive groups is collected into one list.
                        do
                        {
                            System.Collections.Generic.List<Dalvitro.Unity.TTT.DTO.TournamentGroupGameState> tmp64 = tmp68;
                            ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Null is passed as the starting object, so every group read here is a
                            // fresh instance and is never merged with an existing group.
                            Dalvitro.Unity.TTT.DTO.TournamentGroupGameState tmpR5 = Read((Dalvitro.Unity.TTT.DTO.TournamentGroupGameState)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token5, source);
                            tmp64.Add(tmpR5);
                        }
                        while (source.TryReadFieldHeader(tmp12));
                        Dalvitro.Unity.TTT.DTO.TournamentGroupGameState[] tmp60 = tmpResult5;
                        // Sizes the combined array as the existing length plus the new count, and
                        // a null Groups counts as zero. For example, 2 existing groups and a run
                        // of 3 give a 5-element array, with the old groups at indexes 0 and 1 and
                        // the new ones at 2 to 4.
                        int tmp61;
                        if (tmpResult5 == null)
                        {
                            tmp61 = 0;
                        }
                        else
                        {
                            tmp61 = tmp60.Length;
                        }
                        tmpResult5 = new Dalvitro.Unity.TTT.DTO.TournamentGroupGameState[tmp61 + tmp68.Count];
                        if (tmp61 != 0)
                        {
                            // Existing groups are copied first, and only when there are any; the
                            // newly read run is then placed after them. If field 1 appears in
                            // separate runs split by other fields, each run appends again.
                            tmp60.CopyTo(tmpResult5, 0);
                        }
                        tmp68.CopyTo(tmpResult5, tmp61);
                        // The combined array is always non-null at this point, so Groups is
                        // replaced with it on every field-1 run.
                        Dalvitro.Unity.TTT.DTO.TournamentGroupGameState[] tmp58 = tmpResult5;
                        if (tmp58 != null)
                        {
                            obj.Groups = tmp58;
                        }
                        break;
                    case 2:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState tmp71 = new Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp71, source);
                            obj = tmp71;
                        }
                        Dalvitro.Unity.TTT.DTO.NPlayerLeagueScheduleGameState tmp74 = obj.Schedule;
                        ProtoBuf.SubItemToken token73 = ProtoBuf.ProtoReader.StartSubItem(source);
                        Dalvitro.Unity.TTT.DTO.NPlayerLeagueScheduleGameState tmpR73 = Read(tmp74, source);
                        ProtoBuf.ProtoReader.EndSubItem(token73, source);
                        Dalvitro.Unity.TTT.DTO.NPlayerLeagueScheduleGameState tmp70 = tmpR73;
                        if (tmp70 != null)
                        {
                            obj.Schedule = tmp70;
                        }
                        break;
                    case 3:
                        System.Nullable<int> tmp77;
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState tmp76 = new Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp76, source);
                            obj = tmp76;
                        }
                        // Every field-3 occurrence overwrites Table with a non-null value; when
                        // field 3 is absent, Table keeps whatever value the object already had.
                        tmp77 = new System.Nullable<int>(source.ReadInt32());
                        obj.Table = tmp77;
                        break;
                    default:
                        if (obj == null)
                        {
                            Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState tmp91 = new Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState();
                            ProtoBuf.ProtoReader.NoteObject(tmp91, source);
                            obj = tmp91;
                        }
                        source.SkipField();
                        break;
                }
            }
            if (obj == null)
            {
                Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState tmp = new Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState();
                ProtoBuf.ProtoReader.NoteObject(tmp, source);
                obj = tmp;
            }
            return obj;
        }
        
        /// <summary>
        /// Serializes HalfTableScorerGameState as nine scalar fields, emitting each only when it
        /// differs from its default, so zero ints, a zero float and a null FinishText produce no
        /// bytes. For example, Faults 3 with everything else at default writes only the field-2
        /// header and the varint 3. A reader therefore cannot tell a stored zero from an absent
        /// field.
        /// </summary>
        private static void Write(Dalvitro.Unity.TTT.DTO.HalfTableScorerGameState value, ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(Dalvitro.Unity.TTT.DTO.HalfTableScorerGameState))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.HalfTableScorerGameState), value.GetType());
            }
            int tmp55 = value.ContiguousHits;
            if (tmp55 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                // The int fields use WriteInt32 with a plain varint, not a zigzag encoding, so a
                // negative count costs ten bytes, as with Table above.
                ProtoBuf.ProtoWriter.WriteInt32(tmp55, dest);
            }
            int tmp65 = value.Faults;
            if (tmp65 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(tmp65, dest);
            }
            int tmp72 = value.Finish;
            if (tmp72 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(tmp72, dest);
            }
            string tmp74 = value.FinishText;
            if (tmp74 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                // An empty FinishText is not null, so it is still written as a zero-length string
                // field.
                ProtoBuf.ProtoWriter.WriteString(tmp74, dest);
            }
            int tmp84 = value.MaxMultiplier;
            if (tmp84 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(tmp84, dest);
            }
            int tmp91 = value.MedalAwarded;
            if (tmp91 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(tmp91, dest);
            }
            int tmp98 = value.Multiplier;
            if (tmp98 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(tmp98, dest);
            }
            float tmp105 = value.NormalisedFinish;
            // The test uses float equality, so -0f counts as zero and is omitted, while NaN
            // compares unequal to 0f and is written.
            if (tmp105 != 0f)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed32, dest);
                // With the Fixed32 wire type the float always takes four bytes after its header,
                // whatever its value.
                ProtoBuf.ProtoWriter.WriteSingle(tmp105, dest);
            }
            int tmp112 = value.Score;
            if (tmp112 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(tmp112, dest);
            }
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021
