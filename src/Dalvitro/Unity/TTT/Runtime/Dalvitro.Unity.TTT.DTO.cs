/*
 * Defines the protobuf-net wire contracts for game networking. A NetworkPacket carries a session
 * string, optional PacketFlags and a PacketPayload. The payload holds up to six independent parts:
 * a spawn, an entity update, an item, an inventory, a cell or a board message. Every message
 * except the spawn derives from GameMessage, which adds sender, options and text, and ItemMessage
 * branches further into nine item kinds, each with its own Info record. Apart from null-check
 * helpers, two constructors and array getters that substitute empty arrays, the types hold only
 * data.
 */
using System;
using ProtoBuf;
#pragma warning disable CS1591

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Item record carried by BasicItemMessage. Its fields are identified on the wire by tags 1 to
    /// 6, not by name or declaration order, so renaming a field keeps compatibility, while
    /// renumbering one breaks decoding of bytes written with the old numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class ItemInfo
    {
        [global::ProtoBuf.ProtoMember(1)]
        public int Id;

        [global::ProtoBuf.ProtoMember(2)]
        public int TypeId;

        [global::ProtoBuf.ProtoMember(3)]
        public string Name;

        [global::ProtoBuf.ProtoMember(4)]
        public int Amount;

        [global::ProtoBuf.ProtoMember(5)]
        public int MaxAmount;

        [global::ProtoBuf.ProtoMember(6)]
        public float Value;
    }

    /// <summary>
    /// Has exactly the tag layout of WeaponInfo: Id, TypeId, OwnerId, Name, Amount, MaxAmount,
    /// Level, Value and Cost at tags 1 to 9. It differs from ItemInfo, where Name is tag 3 and
    /// Amount tag 4, so encoded bytes of the two are not interchangeable.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class ExtendedItemInfo
    {
        [global::ProtoBuf.ProtoMember(1)]
        public int Id;

        [global::ProtoBuf.ProtoMember(2)]
        public int TypeId;

        [global::ProtoBuf.ProtoMember(3)]
        public int OwnerId;

        [global::ProtoBuf.ProtoMember(4)]
        public string Name;

        [global::ProtoBuf.ProtoMember(5)]
        public int Amount;

        [global::ProtoBuf.ProtoMember(6)]
        public int MaxAmount;

        [global::ProtoBuf.ProtoMember(7)]
        public int Level;

        [global::ProtoBuf.ProtoMember(8)]
        public float Value;

        [global::ProtoBuf.ProtoMember(9)]
        public int Cost;
    }

    /// <summary>
    /// Shares its tag layout with ArmorInfo, DeviceInfo and TrapInfo: Id, TypeId, Name, Amount,
    /// Value and Cost at tags 1 to 6. Any change to one of them that must stay wire-compatible with
    /// the others has to keep these numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class ToolInfo
    {
        [global::ProtoBuf.ProtoMember(1)]
        public int Id;

        [global::ProtoBuf.ProtoMember(2)]
        public int TypeId;

        [global::ProtoBuf.ProtoMember(3)]
        public string Name;

        [global::ProtoBuf.ProtoMember(4)]
        public int Amount;

        [global::ProtoBuf.ProtoMember(5)]
        public float Value;

        [global::ProtoBuf.ProtoMember(6)]
        public int Cost;
    }

    /// <summary>
    /// Full board snapshot carried by BoardMessage. Unlike CellUpdate, it holds every cell but no
    /// participants.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class BoardState
    {
        /// <summary>
        /// The public property is the serialized member, and the private field only backs it. This
        /// null-coalescing getter over a private array is the pattern used for every array member
        /// in this namespace.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public  BoardCell[] Cells
        {
            // Reading never returns null. When nothing was assigned or decoded, a fresh empty
            // array is returned, so callers can loop without a null check. That array is new on
            // every read and is not stored, so writing elements into it has no effect; assign a
            // whole array through the setter instead.
            get => _cells ?? new BoardCell[0];
            set => _cells = value;
        }

        [global::ProtoBuf.ProtoMember(2)]
        public BoardLayout Layout;

        /// <summary>
        /// Nullable, so protobuf-net writes it only when it has a value, and a reader can tell an
        /// unset winner apart from an id of 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public int? WinnerId;

        private BoardCell[] _cells;
    }

    /// <summary>
    /// Base of the five message kinds named in the ProtoInclude attributes. protobuf-net writes a
    /// subtype's own fields inside a nested field numbered 101 to 105, which is how a reader of a
    /// GameMessage recovers the concrete class. These include numbers must stay distinct from
    /// GameMessage's own tags 1 to 3. Each subtype numbers its own fields from 1, independently of
    /// the base.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::ProtoBuf.ProtoInclude(101, typeof(EntityUpdateMessage))]
    [global::ProtoBuf.ProtoInclude(102, typeof(ItemMessage))]
    [global::ProtoBuf.ProtoInclude(103, typeof(InventoryMessage))]
    [global::ProtoBuf.ProtoInclude(104, typeof(CellMessage))]
    [global::ProtoBuf.ProtoInclude(105, typeof(BoardMessage))]
    public class GameMessage
    {
        /// <summary>
        /// Computed and not marked ProtoMember, so it is never serialized. It is false when Options
        /// was never set or was absent from the decoded data.
        /// </summary>
        public bool HasOptions => Options != null;

        [global::ProtoBuf.ProtoMember(1)]
        public SenderInfo Sender;

        [global::ProtoBuf.ProtoMember(2)]
        public MessageOptions Options;

        [global::ProtoBuf.ProtoMember(3)]
        public string Text;
    }

    /// <summary>
    /// Its tags 1 to 5 live inside GameMessage's nested field 105, so reusing numbers 1 and 2 from
    /// the base causes no clash. Participants is declared first but is tag 2; Entity is tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class BoardMessage : GameMessage
    {
        [global::ProtoBuf.ProtoMember(2)]
        public  ParticipantInfo[] Participants
        {
            get => _participants ?? new ParticipantInfo[0];
            set => _participants = value;
        }

        /// <summary>
        /// Holds no default instance, so it stays null until assigned or decoded, even though
        /// EntityState's own constructor fills its Stats and Transform.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public EntityState Entity;

        [global::ProtoBuf.ProtoMember(3)]
        public BoardState Board;

        [global::ProtoBuf.ProtoMember(4)]
        public InventorySnapshot Inventory;

        [global::ProtoBuf.ProtoMember(5)]
        public bool IsFinal;

        private ParticipantInfo[] _participants;
    }

    /// <summary>
    /// Info record of WeaponItemMessage. Its tags match ExtendedItemInfo one for one.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class WeaponInfo
    {
        [global::ProtoBuf.ProtoMember(1)]
        public int Id;

        [global::ProtoBuf.ProtoMember(2)]
        public int TypeId;

        [global::ProtoBuf.ProtoMember(3)]
        public int OwnerId;

        [global::ProtoBuf.ProtoMember(4)]
        public string Name;

        [global::ProtoBuf.ProtoMember(5)]
        public int Amount;

        [global::ProtoBuf.ProtoMember(6)]
        public int MaxAmount;

        [global::ProtoBuf.ProtoMember(7)]
        public int Level;

        [global::ProtoBuf.ProtoMember(8)]
        public float Value;

        [global::ProtoBuf.ProtoMember(9)]
        public int Cost;
    }

    /// <summary>
    /// GameMessage include 103. It carries an entity, an InventoryUpdate and the participant list,
    /// with the list at tag 3 although it is declared first.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class InventoryMessage : GameMessage
    {
        [global::ProtoBuf.ProtoMember(3)]
        public  ParticipantInfo[] Participants
        {
            get => _participants ?? new ParticipantInfo[0];
            set => _participants = value;
        }

        [global::ProtoBuf.ProtoMember(1)]
        public EntityState Entity;

        [global::ProtoBuf.ProtoMember(2)]
        public InventoryUpdate Inventory;

        private ParticipantInfo[] _participants;
    }

    /// <summary>
    /// Tags run Capacity 1, SelectedSlot 2, Slots 3, ItemIds 4, regardless of declaration order. No
    /// member checks that SelectedSlot lies within Slots or below Capacity, so code indexing by it
    /// must bound-check itself.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class InventoryState
    {
        [global::ProtoBuf.ProtoMember(3)]
        public  InventorySlot[] Slots
        {
            get => _slots ?? new InventorySlot[0];
            set => _slots = value;
        }

        [global::ProtoBuf.ProtoMember(4)]
        public  int[] ItemIds
        {
            get => _itemIds ?? new int[0];
            set => _itemIds = value;
        }

        [global::ProtoBuf.ProtoMember(1)]
        public int Capacity;

        [global::ProtoBuf.ProtoMember(2)]
        public int SelectedSlot;

        private int[] _itemIds;

        private InventorySlot[] _slots;
    }

    /// <summary>
    /// Uses the same two leading tags as InventorySnapshot, which adds IsFull at tag 3.
    /// InventoryUpdate bytes therefore decode as a snapshot with IsFull false, and snapshot bytes
    /// decode here with tag 3 skipped as unknown.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class InventoryUpdate
    {
        [global::ProtoBuf.ProtoMember(1)]
        public InventoryState Inventory;

        /// <summary>
        /// Nullable, so "no slot named" travels as an absent field, which the reader cannot confuse
        /// with slot 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public int? ChangedSlot;
    }

    [global::ProtoBuf.ProtoContract()]
    public  sealed class InventorySnapshot
    {
        [global::ProtoBuf.ProtoMember(1)]
        public InventoryState Inventory;

        [global::ProtoBuf.ProtoMember(2)]
        public int? ChangedSlot;

        /// <summary>
        /// Plain bool with no link to Capacity or Slots. It holds whatever the sender set and is
        /// not derived here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public bool IsFull;
    }

    /// <summary>
    /// Carries a single BoardCell instead of BoardState's full Cells array, together with the
    /// layout, the winner and a participant list, which BoardState lacks.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class CellUpdate
    {
        [global::ProtoBuf.ProtoMember(1)]
        public BoardCell Cell;

        [global::ProtoBuf.ProtoMember(2)]
        public BoardLayout Layout;

        /// <summary>
        /// Nullable for the same reason as BoardState.WinnerId: absent and 0 stay distinguishable.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public int? WinnerId;

        [global::ProtoBuf.ProtoMember(4)]
        public  ParticipantInfo[] Participants
        {
            get => _participants ?? new ParticipantInfo[0];
            set => _participants = value;
        }

        private ParticipantInfo[] _participants;
    }

    /// <summary>
    /// GameMessage include 104. It pairs an entity with one CellUpdate; both stay null until
    /// assigned or decoded.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class CellMessage : GameMessage
    {
        [global::ProtoBuf.ProtoMember(1)]
        public EntityState Entity;

        [global::ProtoBuf.ProtoMember(2)]
        public CellUpdate Update;
    }

    /// <summary>
    /// Info record of ArmorItemMessage, with the same six-tag layout as ToolInfo.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class ArmorInfo
    {
        [global::ProtoBuf.ProtoMember(1)]
        public int Id;

        [global::ProtoBuf.ProtoMember(2)]
        public int TypeId;

        [global::ProtoBuf.ProtoMember(3)]
        public string Name;

        [global::ProtoBuf.ProtoMember(4)]
        public int Amount;

        [global::ProtoBuf.ProtoMember(5)]
        public float Value;

        [global::ProtoBuf.ProtoMember(6)]
        public int Cost;
    }

    /// <summary>
    /// Unlike ArmorInfo, ToolInfo, DeviceInfo and TrapInfo, Name is tag 2 and TypeId tag 3 here.
    /// Code copied between these classes must keep each class's own numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class ConsumableInfo
    {
        [global::ProtoBuf.ProtoMember(1)]
        public int Id;

        [global::ProtoBuf.ProtoMember(2)]
        public string Name;

        [global::ProtoBuf.ProtoMember(3)]
        public int TypeId;

        [global::ProtoBuf.ProtoMember(4)]
        public int Amount;

        [global::ProtoBuf.ProtoMember(5)]
        public float Value;

        [global::ProtoBuf.ProtoMember(6)]
        public int Cost;
    }

    /// <summary>
    /// Info record of DeviceItemMessage, with the same layout as ToolInfo.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class DeviceInfo
    {
        [global::ProtoBuf.ProtoMember(1)]
        public int Id;

        [global::ProtoBuf.ProtoMember(2)]
        public int TypeId;

        [global::ProtoBuf.ProtoMember(3)]
        public string Name;

        [global::ProtoBuf.ProtoMember(4)]
        public int Amount;

        [global::ProtoBuf.ProtoMember(5)]
        public float Value;

        [global::ProtoBuf.ProtoMember(6)]
        public int Cost;
    }

    /// <summary>
    /// Info record of TrapItemMessage, with the same layout as ToolInfo.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class TrapInfo
    {
        [global::ProtoBuf.ProtoMember(1)]
        public int Id;

        [global::ProtoBuf.ProtoMember(2)]
        public int TypeId;

        [global::ProtoBuf.ProtoMember(3)]
        public string Name;

        [global::ProtoBuf.ProtoMember(4)]
        public int Amount;

        [global::ProtoBuf.ProtoMember(5)]
        public float Value;

        [global::ProtoBuf.ProtoMember(6)]
        public int Cost;
    }

    /// <summary>
    /// Has MaxAmount at tag 5 and no Cost. This matches ItemInfo tag for tag, so the two decode
    /// each other's bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class AmmoInfo
    {
        [global::ProtoBuf.ProtoMember(1)]
        public int Id;

        [global::ProtoBuf.ProtoMember(2)]
        public int TypeId;

        [global::ProtoBuf.ProtoMember(3)]
        public string Name;

        [global::ProtoBuf.ProtoMember(4)]
        public int Amount;

        [global::ProtoBuf.ProtoMember(5)]
        public int MaxAmount;

        [global::ProtoBuf.ProtoMember(6)]
        public float Value;
    }

    /// <summary>
    /// Second level of the hierarchy. It is GameMessage's include 102 and lists its own nine
    /// subtypes at 101 to 109. An encoded WeaponItemMessage thus nests its Info inside field 102 of
    /// ItemMessage, which in turn sits inside field 102 of GameMessage. ItemMessage's 101 to 105
    /// are scoped to ItemMessage and do not clash with GameMessage's.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::ProtoBuf.ProtoInclude(101, typeof(BasicItemMessage))]
    [global::ProtoBuf.ProtoInclude(102, typeof(WeaponItemMessage))]
    [global::ProtoBuf.ProtoInclude(103, typeof(ArmorItemMessage))]
    [global::ProtoBuf.ProtoInclude(104, typeof(ConsumableItemMessage))]
    [global::ProtoBuf.ProtoInclude(105, typeof(TrapItemMessage))]
    [global::ProtoBuf.ProtoInclude(106, typeof(AmmoItemMessage))]
    [global::ProtoBuf.ProtoInclude(107, typeof(DeviceItemMessage))]
    [global::ProtoBuf.ProtoInclude(108, typeof(ExtendedItemMessage))]
    [global::ProtoBuf.ProtoInclude(109, typeof(ToolItemMessage))]
    public class ItemMessage : GameMessage
    {
        /// <summary>
        /// Computed null test, not serialized. It is false when Settings is absent.
        /// </summary>
        public bool HasSettings => Settings != null;

        [global::ProtoBuf.ProtoMember(1)]
        public ItemSettings Settings;

        /// <summary>
        /// ItemMessage has no constructor, so Placement stays null until assigned or decoded.
        /// ItemPlacement's own constructor fills Position and Rotation once an instance exists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public ItemPlacement Placement;

        [global::ProtoBuf.ProtoMember(3)]
        public bool IsEquipped;
    }

    /// <summary>
    /// Each item subtype adds a single Info field at tag 1. This reuses the number that Settings
    /// holds in ItemMessage, but the two sit in different nested messages.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class BasicItemMessage : ItemMessage
    {
        [global::ProtoBuf.ProtoMember(1)]
        public ItemInfo Info;
    }

    [global::ProtoBuf.ProtoContract()]
    public  sealed class WeaponItemMessage : ItemMessage
    {
        [global::ProtoBuf.ProtoMember(1)]
        public WeaponInfo Info;
    }

    [global::ProtoBuf.ProtoContract()]
    public  sealed class ExtendedItemMessage : ItemMessage
    {
        [global::ProtoBuf.ProtoMember(1)]
        public ExtendedItemInfo Info;
    }

    [global::ProtoBuf.ProtoContract()]
    public  sealed class ArmorItemMessage : ItemMessage
    {
        [global::ProtoBuf.ProtoMember(1)]
        public ArmorInfo Info;
    }

    [global::ProtoBuf.ProtoContract()]
    public  sealed class ToolItemMessage : ItemMessage
    {
        [global::ProtoBuf.ProtoMember(1)]
        public ToolInfo Info;
    }

    [global::ProtoBuf.ProtoContract()]
    public  sealed class ConsumableItemMessage : ItemMessage
    {
        [global::ProtoBuf.ProtoMember(1)]
        public ConsumableInfo Info;
    }

    [global::ProtoBuf.ProtoContract()]
    public  sealed class TrapItemMessage : ItemMessage
    {
        [global::ProtoBuf.ProtoMember(1)]
        public TrapInfo Info;
    }

    [global::ProtoBuf.ProtoContract()]
    public  sealed class DeviceItemMessage : ItemMessage
    {
        [global::ProtoBuf.ProtoMember(1)]
        public DeviceInfo Info;
    }

    [global::ProtoBuf.ProtoContract()]
    public  sealed class AmmoItemMessage : ItemMessage
    {
        [global::ProtoBuf.ProtoMember(1)]
        public AmmoInfo Info;
    }

    /// <summary>
    /// Sender block at GameMessage tag 1. Each string member stays null when it was not sent, since
    /// nothing here defaults it.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class SenderInfo
    {
        [global::ProtoBuf.ProtoMember(1)]
        public int Id;

        [global::ProtoBuf.ProtoMember(2)]
        public int TeamId;

        [global::ProtoBuf.ProtoMember(3)]
        public string Name;

        [global::ProtoBuf.ProtoMember(4)]
        public string DisplayName;

        [global::ProtoBuf.ProtoMember(5)]
        public string Role;

        [global::ProtoBuf.ProtoMember(6)]
        public string Status;
    }

    /// <summary>
    /// An unset and a zero-length TargetIds look the same on the wire: neither writes any entry.
    /// Both read back as an empty array.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class MessageOptions
    {
        [global::ProtoBuf.ProtoMember(2)]
        public  int[] TargetIds
        {
            get => _targetIds ?? new int[0];
            set => _targetIds = value;
        }

        [global::ProtoBuf.ProtoMember(3)]
        public PresentationSettings Presentation;

        private int[] _targetIds;
    }

    /// <summary>
    /// Twenty independent presentation fields at tags 1 to 20. No member ties UseColor to Color or
    /// to Color.Enabled, so each flag is carried separately.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class PresentationSettings
    {
        [global::ProtoBuf.ProtoMember(1)]
        public string Title;

        [global::ProtoBuf.ProtoMember(2)]
        public string Subtitle;

        [global::ProtoBuf.ProtoMember(3)]
        public float Duration;

        [global::ProtoBuf.ProtoMember(4)]
        public string SoundName;

        [global::ProtoBuf.ProtoMember(5)]
        public string IconName;

        [global::ProtoBuf.ProtoMember(6)]
        public float Volume;

        [global::ProtoBuf.ProtoMember(7)]
        public bool ShowIcon;

        [global::ProtoBuf.ProtoMember(8)]
        public string AnimationName;

        [global::ProtoBuf.ProtoMember(9)]
        public float AnimationSpeed;

        [global::ProtoBuf.ProtoMember(10)]
        public bool Loop;

        [global::ProtoBuf.ProtoMember(11)]
        public ColorSetting Color;

        [global::ProtoBuf.ProtoMember(12)]
        public bool UseColor;

        [global::ProtoBuf.ProtoMember(13)]
        public float FadeIn;

        [global::ProtoBuf.ProtoMember(14)]
        public float FadeOut;

        [global::ProtoBuf.ProtoMember(15)]
        public string EffectName;

        [global::ProtoBuf.ProtoMember(16)]
        public string ParticleName;

        [global::ProtoBuf.ProtoMember(17)]
        public string Category;

        [global::ProtoBuf.ProtoMember(18)]
        public bool IsPriority;

        [global::ProtoBuf.ProtoMember(19)]
        public string Tag;

        [global::ProtoBuf.ProtoMember(20)]
        public float Delay;
    }

    /// <summary>
    /// Holds six optional message members, each null when absent. The type does not limit how many
    /// are set at once, so a receiver has to check every Has flag rather than stop at the first.
    /// Item is typed as ItemMessage and may decode as any of its nine subtypes through the include
    /// chain.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class PacketPayload
    {
        /// <summary>
        /// Each Has property here is a plain null test, computed on read and never serialized.
        /// </summary>
        public bool HasBoard => Board != null;

        public bool HasInventory => Inventory != null;

        public bool HasCell => Cell != null;

        public bool HasSpawn => Spawn != null;

        public bool HasEntityUpdate => EntityUpdate != null;

        public bool HasItem => Item != null;

        [global::ProtoBuf.ProtoMember(1)]
        public SpawnInfo Spawn;

        [global::ProtoBuf.ProtoMember(2)]
        public EntityUpdateMessage EntityUpdate;

        [global::ProtoBuf.ProtoMember(3)]
        public ItemMessage Item;

        [global::ProtoBuf.ProtoMember(4)]
        public InventoryMessage Inventory;

        [global::ProtoBuf.ProtoMember(5)]
        public CellMessage Cell;

        [global::ProtoBuf.ProtoMember(6)]
        public BoardMessage Board;
    }

    /// <summary>
    /// Outermost envelope: SessionId at tag 1, optional flags at tag 2 and payload at tag 3. A
    /// packet without a Payload still encodes and decodes, and HasPayload tells the cases apart.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class NetworkPacket
    {
        public bool HasFlags => Flags != null;

        public bool HasPayload => Payload != null;

        [global::ProtoBuf.ProtoMember(1)]
        public string SessionId;

        [global::ProtoBuf.ProtoMember(2)]
        public PacketFlags Flags;

        [global::ProtoBuf.ProtoMember(3)]
        public PacketPayload Payload;
    }

    /// <summary>
    /// Seven independent booleans at tags 1 to 7, held purely as data. Nothing in these types acts
    /// on them.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class PacketFlags
    {
        [global::ProtoBuf.ProtoMember(1)]
        public bool Reliable;

        [global::ProtoBuf.ProtoMember(2)]
        public bool Ordered;

        [global::ProtoBuf.ProtoMember(3)]
        public bool Compressed;

        [global::ProtoBuf.ProtoMember(4)]
        public bool Encrypted;

        [global::ProtoBuf.ProtoMember(5)]
        public bool Broadcast;

        [global::ProtoBuf.ProtoMember(6)]
        public bool Buffered;

        [global::ProtoBuf.ProtoMember(7)]
        public bool Acknowledged;
    }

    /// <summary>
    /// TargetId is the only nullable member, so only it can be told apart from 0 when unset. Health
    /// and MaxHealth are plain ints with no enforced relation between them.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class EntityStats
    {
        [global::ProtoBuf.ProtoMember(1)]
        public int Health;

        [global::ProtoBuf.ProtoMember(2)]
        public int MaxHealth;

        [global::ProtoBuf.ProtoMember(3)]
        public int Armor;

        [global::ProtoBuf.ProtoMember(4)]
        public float Speed;

        [global::ProtoBuf.ProtoMember(5)]
        public int TeamId;

        [global::ProtoBuf.ProtoMember(6)]
        public int RoleId;

        [global::ProtoBuf.ProtoMember(7)]
        public float Stamina;

        [global::ProtoBuf.ProtoMember(8)]
        public int? TargetId;

        [global::ProtoBuf.ProtoMember(9)]
        public string Name;

        [global::ProtoBuf.ProtoMember(10)]
        public int Score;

        [global::ProtoBuf.ProtoMember(11)]
        public string RoleName;

        [global::ProtoBuf.ProtoMember(12)]
        public int Kills;

        [global::ProtoBuf.ProtoMember(13)]
        public string Status;

        [global::ProtoBuf.ProtoMember(14)]
        public bool IsAlive;
    }

    /// <summary>
    /// Entity snapshot shared by spawns, updates and the board, cell and inventory messages.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class EntityState
    {
        /// <summary>
        /// Allocates Stats and Transform, so a new instance has both non-null. An instance
        /// protobuf-net builds through this parameterless constructor also keeps both non-null when
        /// the data omits them. Profile gets no default and stays null unless sent.
        /// </summary>
        public EntityState()
        {
            Stats = new EntityStats();
            Transform = new EntityTransform();
        }

        /// <summary>
        /// Short-circuits on null. It returns false both when Profile is absent and when Profile is
        /// present with IsActive false.
        /// </summary>
        public bool IsProfileActive => Profile != null && Profile.IsActive;

        [global::ProtoBuf.ProtoMember(1)]
        public EntityStats Stats;

        [global::ProtoBuf.ProtoMember(2)]
        public EntityTransform Transform;

        [global::ProtoBuf.ProtoMember(3)]
        public EntityProfile Profile;
    }

    [global::ProtoBuf.ProtoContract()]
    public  sealed class ColorSetting
    {
        [global::ProtoBuf.ProtoMember(1)]
        public float Red;

        [global::ProtoBuf.ProtoMember(2)]
        public float Green;

        [global::ProtoBuf.ProtoMember(3)]
        public float Blue;

        [global::ProtoBuf.ProtoMember(4)]
        public float Alpha;

        [global::ProtoBuf.ProtoMember(5)]
        public bool Enabled;
    }

    /// <summary>
    /// GameMessage include 101. It carries an entity snapshot plus an int Tick at tag 2; Entity has
    /// no default and stays null until assigned or decoded.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class EntityUpdateMessage : GameMessage
    {
        [global::ProtoBuf.ProtoMember(1)]
        public EntityState Entity;

        [global::ProtoBuf.ProtoMember(2)]
        public int Tick;
    }

    /// <summary>
    /// Placement block at ItemMessage tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class ItemPlacement
    {
        /// <summary>
        /// Fills Position and Rotation so they are never null after construction. Scale is not set
        /// here and starts at 0.
        /// </summary>
        public ItemPlacement()
        {
            Position = new Vector3State();
            Rotation = new Vector3State();
        }

        [global::ProtoBuf.ProtoMember(1)]
        public Vector3State Position;

        [global::ProtoBuf.ProtoMember(2)]
        public Vector3State Rotation;

        [global::ProtoBuf.ProtoMember(3)]
        public float Scale;
    }

    /// <summary>
    /// Tags run 1 to 9, then Attributes at 10 and Rarity at 11, even though Attributes is declared
    /// first. The serializer follows the numbers, not the declaration order.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class ItemSettings
    {
        [global::ProtoBuf.ProtoMember(10)]
        public  ItemAttribute[] Attributes
        {
            get => _attributes ?? new ItemAttribute[0];
            set => _attributes = value;
        }

        [global::ProtoBuf.ProtoMember(1)]
        public int Quantity;

        [global::ProtoBuf.ProtoMember(2)]
        public bool IsStackable;

        [global::ProtoBuf.ProtoMember(3)]
        public int MaxStack;

        [global::ProtoBuf.ProtoMember(4)]
        public bool IsTradable;

        [global::ProtoBuf.ProtoMember(5)]
        public ColorSetting Tint;

        [global::ProtoBuf.ProtoMember(6)]
        public float Weight;

        [global::ProtoBuf.ProtoMember(7)]
        public string Description;

        [global::ProtoBuf.ProtoMember(8)]
        public float Cooldown;

        [global::ProtoBuf.ProtoMember(9)]
        public float Durability;

        [global::ProtoBuf.ProtoMember(11)]
        public int Rarity;

        private ItemAttribute[] _attributes;
    }

    /// <summary>
    /// Key, label and value triple. Nothing enforces unique keys within an Attributes array, so a
    /// lookup by Key may meet duplicates.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class ItemAttribute
    {
        [global::ProtoBuf.ProtoMember(1)]
        public string Key;

        [global::ProtoBuf.ProtoMember(2)]
        public string Label;

        [global::ProtoBuf.ProtoMember(3)]
        public float Value;
    }

    /// <summary>
    /// One board cell. Value and the Marks array are plain ints with no range rule in this type.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class BoardCell
    {
        [global::ProtoBuf.ProtoMember(1)]
        public bool IsLocked;

        [global::ProtoBuf.ProtoMember(2)]
        public bool IsVisible;

        [global::ProtoBuf.ProtoMember(3)]
        public int Value;

        [global::ProtoBuf.ProtoMember(4)]
        public  int[] Marks
        {
            get => _marks ?? new int[0];
            set => _marks = value;
        }

        private int[] _marks;
    }

    /// <summary>
    /// Integer pair used by BoardLayout.Moves. Nothing checks it against Width or Height.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class GridPosition
    {
        [global::ProtoBuf.ProtoMember(1)]
        public int X;

        [global::ProtoBuf.ProtoMember(2)]
        public int Y;
    }

    /// <summary>
    /// Moves is tag 1 and Highlights tag 4, with Width and Height at 2 and 3 and CurrentTurn at 5.
    /// Nothing here validates Moves or Highlights against the board dimensions.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class BoardLayout
    {
        [global::ProtoBuf.ProtoMember(1)]
        public  GridPosition[] Moves
        {
            get => _moves ?? new GridPosition[0];
            set => _moves = value;
        }

        [global::ProtoBuf.ProtoMember(4)]
        public  int[] Highlights
        {
            get => _highlights ?? new int[0];
            set => _highlights = value;
        }

        [global::ProtoBuf.ProtoMember(2)]
        public int Width;

        [global::ProtoBuf.ProtoMember(3)]
        public int Height;

        [global::ProtoBuf.ProtoMember(5)]
        public int CurrentTurn;

        private GridPosition[] _moves;

        private int[] _highlights;
    }

    /// <summary>
    /// Has the same four tags and wire types as BoardCell, with ItemId in place of Value and Values
    /// in place of Marks. Bytes of either therefore decode as the other.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class SlotEntry
    {
        [global::ProtoBuf.ProtoMember(1)]
        public bool IsLocked;

        [global::ProtoBuf.ProtoMember(2)]
        public bool IsVisible;

        [global::ProtoBuf.ProtoMember(3)]
        public int ItemId;

        [global::ProtoBuf.ProtoMember(4)]
        public  int[] Values
        {
            get => _values ?? new int[0];
            set => _values = value;
        }

        private int[] _values;
    }

    /// <summary>
    /// SeatIndex is nullable, so an absent seat stays distinct from seat 0. Statistics has no
    /// default and stays null until set.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class ParticipantInfo
    {
        [global::ProtoBuf.ProtoMember(1)]
        public int? SeatIndex;

        [global::ProtoBuf.ProtoMember(2)]
        public int PlayerId;

        [global::ProtoBuf.ProtoMember(3)]
        public int Score;

        [global::ProtoBuf.ProtoMember(4)]
        public bool IsReady;

        [global::ProtoBuf.ProtoMember(5)]
        public bool IsConnected;

        [global::ProtoBuf.ProtoMember(6)]
        public bool IsHost;

        [global::ProtoBuf.ProtoMember(7)]
        public string Name;

        [global::ProtoBuf.ProtoMember(8)]
        public string AvatarName;

        [global::ProtoBuf.ProtoMember(9)]
        public ParticipantStatistics Statistics;
    }

    /// <summary>
    /// Index is a stored int and is not derived from the slot's position in InventoryState.Slots.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class InventorySlot
    {
        [global::ProtoBuf.ProtoMember(1)]
        public int Index;

        [global::ProtoBuf.ProtoMember(2)]
        public  SlotEntry[] Entries
        {
            get => _entries ?? new SlotEntry[0];
            set => _entries = value;
        }

        private SlotEntry[] _entries;
    }

    /// <summary>
    /// Five int arrays, each behind an empty-array getter, plus Total at tag 4. Total is stored as
    /// sent and is not computed from Scores or any other array.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class ParticipantStatistics
    {
        [global::ProtoBuf.ProtoMember(1)]
        public  int[] History
        {
            get => _history ?? new int[0];
            set => _history = value;
        }

        [global::ProtoBuf.ProtoMember(2)]
        public  int[] Scores
        {
            get => _scores ?? new int[0];
            set => _scores = value;
        }

        [global::ProtoBuf.ProtoMember(3)]
        public  int[] Achievements
        {
            get => _achievements ?? new int[0];
            set => _achievements = value;
        }

        [global::ProtoBuf.ProtoMember(4)]
        public int Total;

        [global::ProtoBuf.ProtoMember(5)]
        public  int[] Badges
        {
            get => _badges ?? new int[0];
            set => _badges = value;
        }

        [global::ProtoBuf.ProtoMember(6)]
        public  int[] Unlocks
        {
            get => _unlocks ?? new int[0];
            set => _unlocks = value;
        }

        private int[] _history;

        private int[] _scores;

        private int[] _achievements;

        private int[] _badges;

        private int[] _unlocks;
    }

    /// <summary>
    /// Reached through EntityProfile.Loadout. Primary and Secondary share the LoadoutSlot type, and
    /// both are null until set.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class LoadoutInfo
    {
        [global::ProtoBuf.ProtoMember(1)]
        public int Id;

        [global::ProtoBuf.ProtoMember(2)]
        public int Version;

        [global::ProtoBuf.ProtoMember(3)]
        public LoadoutSlot Primary;

        [global::ProtoBuf.ProtoMember(4)]
        public LoadoutSlot Secondary;
    }

    [global::ProtoBuf.ProtoContract()]
    public  sealed class LoadoutSlot
    {
        [global::ProtoBuf.ProtoMember(1)]
        public int SlotId;

        [global::ProtoBuf.ProtoMember(2)]
        public AttachmentSet Attachments;

        [global::ProtoBuf.ProtoMember(3)]
        public SlotModifiers Modifiers;
    }

    /// <summary>
    /// Options here is a plain int field at tag 4 and is unrelated to the MessageOptions type.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class AttachmentSet
    {
        [global::ProtoBuf.ProtoMember(1)]
        public  int[] AttachmentIds
        {
            get => _attachmentIds ?? new int[0];
            set => _attachmentIds = value;
        }

        [global::ProtoBuf.ProtoMember(2)]
        public int SkinId;

        [global::ProtoBuf.ProtoMember(3)]
        public int Level;

        [global::ProtoBuf.ProtoMember(4)]
        public int Options;

        private int[] _attachmentIds;
    }

    /// <summary>
    /// Seven independent fields at tags 1 to 7. No member links Enabled to the numeric values.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class SlotModifiers
    {
        [global::ProtoBuf.ProtoMember(1)]
        public bool Enabled;

        [global::ProtoBuf.ProtoMember(2)]
        public int Damage;

        [global::ProtoBuf.ProtoMember(3)]
        public int Range;

        [global::ProtoBuf.ProtoMember(4)]
        public int Accuracy;

        [global::ProtoBuf.ProtoMember(5)]
        public int FireRate;

        [global::ProtoBuf.ProtoMember(6)]
        public int MagazineSize;

        [global::ProtoBuf.ProtoMember(7)]
        public int ReloadTime;
    }

    /// <summary>
    /// Transform block at EntityState tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class EntityTransform
    {
        /// <summary>
        /// Fills Position and Rotation so EntityState's default Transform is fully populated. Scale
        /// starts at 0 and IsGrounded at false.
        /// </summary>
        public EntityTransform()
        {
            Position = new Vector3State();
            Rotation = new Vector3State();
        }

        [global::ProtoBuf.ProtoMember(1)]
        public Vector3State Position;

        [global::ProtoBuf.ProtoMember(2)]
        public Vector3State Rotation;

        [global::ProtoBuf.ProtoMember(3)]
        public float Scale;

        [global::ProtoBuf.ProtoMember(4)]
        public bool IsGrounded;
    }

    /// <summary>
    /// Wraps one EntityState at tag 1 as PacketPayload.Spawn. Unlike EntityUpdateMessage, it does
    /// not derive from GameMessage, so it carries no sender, options, text or Tick.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class SpawnInfo
    {
        [global::ProtoBuf.ProtoMember(1)]
        public EntityState Entity;
    }

    /// <summary>
    /// Every nested member here is null until set, and IsActive defaults to false. For that reason
    /// EntityState.IsProfileActive checks Profile for null first.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class EntityProfile
    {
        [global::ProtoBuf.ProtoMember(1)]
        public string AccountId;

        [global::ProtoBuf.ProtoMember(2)]
        public VisibilityInfo Visibility;

        [global::ProtoBuf.ProtoMember(3)]
        public ProgressInfo Progress;

        [global::ProtoBuf.ProtoMember(4)]
        public LoadoutInfo Loadout;

        [global::ProtoBuf.ProtoMember(5)]
        public bool IsActive;
    }

    /// <summary>
    /// Visibility block at EntityProfile tag 2, holding a single flag.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class VisibilityInfo
    {
        [global::ProtoBuf.ProtoMember(1)]
        public bool IsHidden;
    }

    /// <summary>
    /// Progress block at EntityProfile tag 3. IsMaxed is stored as sent and is not derived from
    /// Level, Experience or Rank.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public  sealed class ProgressInfo
    {
        [global::ProtoBuf.ProtoMember(1)]
        public int Level;

        [global::ProtoBuf.ProtoMember(2)]
        public int Experience;

        [global::ProtoBuf.ProtoMember(3)]
        public int Rank;

        [global::ProtoBuf.ProtoMember(4)]
        public bool IsMaxed;
    }
}

#pragma warning restore CS1591
