/*
 * Declares protobuf-net message contracts for the wargulch namespace: plain data holders whose
 * public properties map to numbered protobuf fields, with no logic beyond getters, setters and
 * extension access. protobuf-net reads each ProtoMember number and DataFormat. It encodes ints as
 * varints and strings and nested items as length-delimited data. The numbers alone identify fields
 * on the wire, and the Name strings only label the contract. Two contracts nest others: the detail
 * response carries a list of WarGulchRankItem, and the first contract carries two lists of
 * hero.HeroHpItem. Every class keeps its own lazily created extension store through IExtensible,
 * so fields it does not declare survive a read-then-write cycle, and no call order is required
 * between members.
 */
namespace wargulch
{
    /// <summary>
    /// Carries one int result code, two lists of hero.HeroHpItem and two int totals. The lists are
    /// exposed only through getters, so a deserializer fills the existing instances rather than
    /// replacing them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1411_WarGulchPkEndReqMessage")]
    public class C1411_WarGulchPkEndReqMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts at 0. Because the property declares DefaultValue(0), protobuf-net skips writing
        /// 0, and a reader cannot tell an explicit 0 from an absent field.
        /// </summary>
        private int _result;
        /// <summary>
        /// Created once and never reassigned because it is readonly, so selfHeroHpItems is never
        /// null. Deserializing into an instance that already holds items appends to them, so clear
        /// it before reusing an object.
        /// </summary>
        private readonly global::System.Collections.Generic.List<hero.HeroHpItem> _selfHeroHpItems = new global::System.Collections.Generic.List<hero.HeroHpItem>();
        /// <summary>
        /// Kept separate from the field-2 list so that entries tagged 3 on the wire never mix with
        /// entries tagged 2. It has the same append-on-merge rule.
        /// </summary>
        private readonly global::System.Collections.Generic.List<hero.HeroHpItem> _rivalHeroHpItems = new global::System.Collections.Generic.List<hero.HeroHpItem>();
        private int _selfHurt;
        private int _rivalHurt;
        /// <summary>
        /// Stays null until protobuf-net requests it with createIfMissing true, for example on
        /// meeting a field number this class does not declare. It then holds those raw fields so
        /// they are written back when the object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// TwosComplement is a plain varint. Values 0 to 127 take one byte, while a negative value
        /// such as -1 is sign-extended and takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="result", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Has no IsRequired or DefaultValue. Each element is written as its own field-2 entry, an
        /// empty list writes nothing, and on read every field-2 entry adds one item in the order
        /// received.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name="selfHeroHpItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<hero.HeroHpItem> selfHeroHpItems
        {
            get { return _selfHeroHpItems; }
        }

        /// <summary>
        /// Same repeated encoding as field 2 but tagged 3. Changing either number would make an
        /// existing peer put items into the wrong list or drop them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name="rivalHeroHpItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<hero.HeroHpItem> rivalHeroHpItems
        {
            get { return _rivalHeroHpItems; }
        }

        /// <summary>
        /// The order of the two attributes has no effect. Fields 4 and 5 follow the same
        /// zero-is-omitted rule as field 1.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="selfHurt", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int selfHurt
        {
            get { return _selfHurt; }
            set { _selfHurt = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="rivalHurt", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rivalHurt
        {
            get { return _rivalHurt; }
            set { _rivalHurt = value; }
        }
        /// <summary>
        /// This is an explicit interface implementation, so it is only reachable through an
        /// IExtensible reference. The field is passed by ref so the helper can store a newly
        /// created extension back into it, and with createIfMissing false and nothing stored the
        /// result is null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Carries a result code, a text field and two further int counters. All four are optional, so
    /// an all-default instance encodes to an empty body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1411_WarGulchPkEndRespMessage")]
    public class C1411_WarGulchPkEndRespMessage : global::ProtoBuf.IExtensible
    {
        private int _result;
        /// <summary>
        /// Initialised to string.Empty to match DefaultValue(""). An unset or empty tips is then
        /// omitted on write and reads back as empty rather than null.
        /// </summary>
        private string _tips = string.Empty;
        private int _battleResult;
        private int _killNum;
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="result", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Strings travel as length-prefixed UTF-8 under field 2. Only non-empty text adds bytes to
        /// the message.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="tips", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string tips
        {
            get { return _tips; }
            set { _tips = value; }
        }
        /// <summary>
        /// Field 3 is a plain int, and nothing here limits its range or ties it to result.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="battleResult", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battleResult
        {
            get { return _battleResult; }
            set { _battleResult = value; }
        }
        /// <summary>
        /// This killNum is field 4 here but field 2 in the war-end contract and field 3 in
        /// WarGulchRankItem. Field numbers are per message, so a value cannot be copied across
        /// types by number.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="killNum", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int killNum
        {
            get { return _killNum; }
            set { _killNum = value; }
        }
        /// <summary>
        /// Provides the same lazy extension access as the first contract. Each instance owns its
        /// own store, and nothing is shared between messages.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Carries three ints numbered 1 to 3 with the same zero-is-omitted rule. For example,
    /// warResult 0, killNum 5 and merit 0 put only field 2 on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1412_WarGulchWarEndRespMessage")]
    public class C1412_WarGulchWarEndRespMessage : global::ProtoBuf.IExtensible
    {
        private int _warResult;
        private int _killNum;
        private int _merit;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// warResult has the same varint encoding as the other ints, so only small non-negative
        /// values stay at one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="warResult", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int warResult
        {
            get { return _warResult; }
            set { _warResult = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="killNum", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int killNum
        {
            get { return _killNum; }
            set { _killNum = value; }
        }
        /// <summary>
        /// merit is field 3. A reader that does not find it keeps the constructor value 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="merit", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int merit
        {
            get { return _merit; }
            set { _merit = value; }
        }
        /// <summary>
        /// Unknown fields met while reading this message are kept in its own extension store.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Declares no fields, so an instance encodes to zero bytes unless extension data was stored. A
    /// protobuf body does not name its type, so whatever frames it must say which message it is.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1413_WarGulchDetailReqMessage")]
    public class C1413_WarGulchDetailReqMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This is the only state of the class. It is null unless unknown fields were read or an
        /// extension was requested with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Describes one ranked row with six optional fields. It is used as the element type of the
    /// rankItems list, where each row travels as a length-delimited nested message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="WarGulchRankItem")]
    public class WarGulchRankItem : global::ProtoBuf.IExtensible
    {
        private int _roleId;
        /// <summary>
        /// Set to empty so that a row without a name omits field 2 and reads back as empty rather
        /// than null.
        /// </summary>
        private string _roleName = string.Empty;
        private int _killNum;
        private int _hurtTotal;
        /// <summary>
        /// camp is a plain int field 5 with no enum attached, so any int value passes through
        /// unchanged.
        /// </summary>
        private int _camp;
        private int _roleLevel;
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="roleId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="roleName", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string roleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="killNum", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int killNum
        {
            get { return _killNum; }
            set { _killNum = value; }
        }
        /// <summary>
        /// hurtTotal is a 32-bit int. Totals beyond int.MaxValue cannot be represented in this
        /// field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="hurtTotal", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hurtTotal
        {
            get { return _hurtTotal; }
            set { _hurtTotal = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="camp", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int camp
        {
            get { return _camp; }
            set { _camp = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="roleLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleLevel
        {
            get { return _roleLevel; }
            set { _roleLevel = value; }
        }
        /// <summary>
        /// Each row keeps its own unknown fields. These are written back inside that row's nested
        /// bytes, not at list level.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Wraps the repeated rank rows and has no other fields. An empty list encodes to an empty
    /// body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1413_WarGulchDetailRespMessage")]
    public class C1413_WarGulchDetailRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This list is readonly and never null. Deserializing into a reused instance appends the
        /// new rows after any already present.
        /// </summary>
        private readonly global::System.Collections.Generic.List<wargulch.WarGulchRankItem> _rankItems = new global::System.Collections.Generic.List<wargulch.WarGulchRankItem>();
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Repeated fields keep the order they were written in. The rows come out in the sender's
        /// order, and nothing here sorts them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name="rankItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<wargulch.WarGulchRankItem> rankItems
        {
            get { return _rankItems; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Sends a single id. An id of 0 is omitted under DefaultValue(0), so that request encodes to
    /// the same empty bytes as one that never set id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1414_WarGulchResPointRobReadyReqMessage")]
    public class C1414_WarGulchResPointRobReadyReqMessage : global::ProtoBuf.IExtensible
    {
        private int _id;
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Holds a result code, text and an id. Here id is field 3, while in the matching request it is
    /// field 1, so the two types must not be decoded as each other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1414_WarGulchResPointRobReadyRespMessage")]
    public class C1414_WarGulchResPointRobReadyRespMessage : global::ProtoBuf.IExtensible
    {
        private int _result;
        /// <summary>
        /// Starts empty to match DefaultValue(""), so a missing info reads back as an empty string.
        /// </summary>
        private string _info = string.Empty;
        private int _id;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="result", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="info", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Has the same single-field shape as the ready request but is a distinct type. The same bytes
    /// decode into either, so the type must come from outside the body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1415_WarGulchResPointRobReqMessage")]
    public class C1415_WarGulchResPointRobReqMessage : global::ProtoBuf.IExtensible
    {
        private int _id;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Holds only result and info. A reply with result 0 and empty info serializes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1415_WarGulchResPointRobRespMessage")]
    public class C1415_WarGulchResPointRobRespMessage : global::ProtoBuf.IExtensible
    {
        private int _result;
        private string _info = string.Empty;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="result", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="info", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Has another single optional id in field 1, with the same 0-omitted behaviour as the other id
    /// requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1416_WarGulchResPointRobCancelReqMessage")]
    public class C1416_WarGulchResPointRobCancelReqMessage : global::ProtoBuf.IExtensible
    {
        private int _id;
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Holds three ints: type, roleId and id, in fields 1 to 3. There is no string field, so every
    /// value is a varint.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1417_WarGulchResPointRobOperateRespMessage")]
    public class C1417_WarGulchResPointRobOperateRespMessage : global::ProtoBuf.IExtensible
    {
        private int _type;
        private int _roleId;
        private int _id;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// type is a plain int, so no allowed set of values is enforced at this level.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="type", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="roleId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Pairs an id with cmpaId in fields 1 and 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1418_WarGulchResPointCampRespMessage")]
    public class C1418_WarGulchResPointCampRespMessage : global::ProtoBuf.IExtensible
    {
        private int _id;
        /// <summary>
        /// The odd property name stands as written. It also appears in the contract Name, which
        /// matters for schema export but not for the bytes, since only number 2 is encoded.
        /// </summary>
        private int _cmpaId;
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="id", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="cmpaId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int cmpaId
        {
            get { return _cmpaId; }
            set { _cmpaId = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Declares no fields, so the body is empty unless extension data was attached.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1419_WarGulchDealPanelReqMessage")]
    public class C1419_WarGulchDealPanelReqMessage : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Carries seven optional ints numbered 1 to 7. Each zero is left off the wire, so a reader
    /// sees absent and zero fields the same way.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1419_WarGulchDealPanelRespMessage")]
    public class C1419_WarGulchDealPanelRespMessage : global::ProtoBuf.IExtensible
    {
        private int _sellKillNum;
        private int _gainGoldMoney;
        private int _buyKillNum;
        private int _costGoldMoney;
        /// <summary>
        /// curBuyTimes and dayBuyTimes are independent fields. No code here checks that one stays
        /// within the other.
        /// </summary>
        private int _curBuyTimes;
        private int _dayBuyTimes;
        /// <summary>
        /// sellState is a plain int and not an enum. Values outside any expected set still
        /// serialize without error.
        /// </summary>
        private int _sellState;
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="sellKillNum", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int sellKillNum
        {
            get { return _sellKillNum; }
            set { _sellKillNum = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="gainGoldMoney", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int gainGoldMoney
        {
            get { return _gainGoldMoney; }
            set { _gainGoldMoney = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="buyKillNum", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int buyKillNum
        {
            get { return _buyKillNum; }
            set { _buyKillNum = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="costGoldMoney", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int costGoldMoney
        {
            get { return _costGoldMoney; }
            set { _costGoldMoney = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="curBuyTimes", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curBuyTimes
        {
            get { return _curBuyTimes; }
            set { _curBuyTimes = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="dayBuyTimes", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dayBuyTimes
        {
            get { return _dayBuyTimes; }
            set { _dayBuyTimes = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="sellState", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sellState
        {
            get { return _sellState; }
            set { _sellState = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Declares no fields, with the same empty-body behaviour as the other parameterless requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1420_WarGulchSellKillNumReqMessage")]
    public class C1420_WarGulchSellKillNumReqMessage : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Holds result, info and three int counters. Fields 1 to 4 match the buy reply by number and
    /// type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1420_WarGulchSellKillNumRespMessage")]
    public class C1420_WarGulchSellKillNumRespMessage : global::ProtoBuf.IExtensible
    {
        private int _result;
        private string _info = string.Empty;
        /// <summary>
        /// killNumTotal and todayKillNum are separate fields 3 and 5. Neither is derived from the
        /// other in this class.
        /// </summary>
        private int _killNumTotal;
        private int _armyRank;
        private int _todayKillNum;
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="result", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="info", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="killNumTotal", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int killNumTotal
        {
            get { return _killNumTotal; }
            set { _killNumTotal = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="armyRank", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int armyRank
        {
            get { return _armyRank; }
            set { _armyRank = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="todayKillNum", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int todayKillNum
        {
            get { return _todayKillNum; }
            set { _todayKillNum = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Declares no fields, so it serializes to zero bytes when it holds no extension data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1421_WarGulchBuyKillNumReqMessage")]
    public class C1421_WarGulchBuyKillNumReqMessage : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Shares field numbers 1 to 4 with the sell reply, but field 5 is curBuyTimes here and
    /// todayKillNum there. Decoding one as the other would quietly swap the meaning of that value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1421_WarGulchBuyKillNumRespMessage")]
    public class C1421_WarGulchBuyKillNumRespMessage : global::ProtoBuf.IExtensible
    {
        private int _result;
        private string _info = string.Empty;
        private int _killNumTotal;
        private int _armyRank;
        private int _curBuyTimes;
        private int _meritAdd;
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="result", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="info", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="killNumTotal", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int killNumTotal
        {
            get { return _killNumTotal; }
            set { _killNumTotal = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="armyRank", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int armyRank
        {
            get { return _armyRank; }
            set { _armyRank = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="curBuyTimes", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int curBuyTimes
        {
            get { return _curBuyTimes; }
            set { _curBuyTimes = value; }
        }
        /// <summary>
        /// meritAdd is field 6 and is only present in this reply. It stays 0 when the field is
        /// absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="meritAdd", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int meritAdd
        {
            get { return _meritAdd; }
            set { _meritAdd = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Declares no fields and encodes to an empty body unless extension data is present.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1422_WarGulchEnterSceneReqMessage")]
    public class C1422_WarGulchEnterSceneReqMessage : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Holds only result and info. Its attributes are listed in a different order from the other
    /// classes, which has no effect on the encoding.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="C1422_WarGulchEnterSceneRespMessage")]
    public class C1422_WarGulchEnterSceneRespMessage : global::ProtoBuf.IExtensible
    {
        private int _result;
        private string _info = string.Empty;
        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="result", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="info", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
namespace wargulch
{
    /// <summary>
    /// Holds icon, campType and roleName. The source declares roleName second, but campType is
    /// field 2 and roleName is field 3, and protobuf-net lays fields out by number rather than by
    /// source order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="WarGulchNoticeRoleItem")]
    public class WarGulchNoticeRoleItem : global::ProtoBuf.IExtensible
    {
        private int _icon;
        /// <summary>
        /// Initialised to empty to match DefaultValue(""), so a missing field 3 leaves an empty
        /// name and not null.
        /// </summary>
        private string _roleName = string.Empty;
        private int _campType;
        private global::ProtoBuf.IExtension extensionObject;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="icon", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        /// <summary>
        /// Renumbering campType and roleName to follow source order would break existing peers,
        /// because the numbers are the only identity these fields have on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="campType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int campType
        {
            get { return _campType; }
            set { _campType = value; }
        }
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="roleName", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public string roleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }
        /// <summary>
        /// This last contract keeps unknown fields in the same way as all the others in the
        /// namespace.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
