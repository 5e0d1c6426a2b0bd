/*
 * Declares the protobuf-net contracts for messages exchanged with the game server. Request classes
 * are named Message_ and reply classes MessageHandle_, and shared data types (GiftItem, Mail,
 * AttachMent, Item) are embedded in replies. Every class only holds fields and has no logic of its
 * own. protobuf-net reads the ProtoMember tags to write and read the wire form, so the tag
 * numbers, not the property or Name strings, decide compatibility with the server. Each class in
 * the Message namespace implements IExtensible, so fields whose tags it does not declare survive a
 * read and are written back out. Scalars equal to their DefaultValue are left off the wire, and
 * list fields are filled in place when a message is read.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

/// <summary>
/// Declares no members and sits outside the Message namespace, so it adds nothing to the wire
/// contracts that follow.
/// </summary>
public class IMessage_Data_Temple {
}

namespace Message {
	/// <summary>
	/// Request whose only field is itemId in tag 1; with itemId at 0 the serialized body is empty,
	/// because protobuf-net omits a value equal to its DefaultValue.
	/// </summary>
	[ProtoContract(Name = "Message_BuyItem")]
	[Serializable]
	public class Message_BuyItem : IExtensible {

		/// <summary>
		/// The backing field starts at 0, matching the DefaultValue, so a message read without tag
		/// 1 reports itemId 0, exactly like one that sent 0.
		/// </summary>
		private int _itemId;
		/// <summary>
		/// TwosComplement writes the int as a plain varint: non-negative values take one to five
		/// bytes, while any negative value takes ten because it is sign-extended to 64 bits.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="itemId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemId {
			get { return _itemId; }
			set { _itemId = value; }
		}
		/// <summary>
		/// Holds fields read from the wire whose tags this class does not declare; it stays null
		/// until protobuf-net asks for it with createIfMissing true, and its contents are written
		/// again when the message is re-serialized.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so it is reachable only through an IExtensible
		/// reference; Extensible.GetExtensionObject creates the store on demand and assigns it
		/// through the ref argument.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Reply with resultCode, gold and diamond in tags 1 to 3; MessageHandle_BuyVitality,
	/// MessageHandle_EquipLevelUp and MessageHandle_MailReward reuse the same three-tag layout.
	/// </summary>
	[ProtoContract(Name = "MessageHandle_BuyItem")]
	[Serializable]
	public class MessageHandle_BuyItem : IExtensible {

		/// <summary>
		/// A resultCode of 0 equals the DefaultValue and is never written, so a reader sees 0 both
		/// when the server sends 0 and when it leaves the field out; the class cannot tell the two
		/// apart.
		/// </summary>
		private int _resultCode;
		[ProtoMember(1, IsRequired = false, Name="resultCode", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int resultCode {
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		private int _gold;
		[ProtoMember(2, IsRequired = false, Name="gold", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int gold {
			get { return _gold; }
			set { _gold = value; }
		}
		private int _diamond;
		[ProtoMember(3, IsRequired = false, Name="diamond", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int diamond {
			get { return _diamond; }
			set { _diamond = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Declares no fields, so apart from preserved unknown fields it serializes to zero bytes and
	/// only its type conveys anything.
	/// </summary>
	[ProtoContract(Name = "Message_BuyVitality")]
	[Serializable]
	public class Message_BuyVitality : IExtensible {

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Same tag layout as MessageHandle_BuyItem: resultCode 1, gold 2, diamond 3, each a varint int
	/// that is skipped when 0.
	/// </summary>
	[ProtoContract(Name = "MessageHandle_BuyVitality")]
	[Serializable]
	public class MessageHandle_BuyVitality : IExtensible {

		private int _resultCode;
		[ProtoMember(1, IsRequired = false, Name="resultCode", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int resultCode {
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		private int _gold;
		[ProtoMember(2, IsRequired = false, Name="gold", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int gold {
			get { return _gold; }
			set { _gold = value; }
		}
		private int _diamond;
		[ProtoMember(3, IsRequired = false, Name="diamond", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int diamond {
			get { return _diamond; }
			set { _diamond = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Single-field request: equipId is tag 1 and, like every int in these contracts, is omitted
	/// from the wire when it is 0.
	/// </summary>
	[ProtoContract(Name = "Message_EquipLevelUp")]
	[Serializable]
	public class Message_EquipLevelUp : IExtensible {

		private int _equipId;
		[ProtoMember(1, IsRequired = false, Name="equipId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int equipId {
			get { return _equipId; }
			set { _equipId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "MessageHandle_EquipLevelUp")]
	[Serializable]
	public class MessageHandle_EquipLevelUp : IExtensible {

		private int _resultCode;
		[ProtoMember(1, IsRequired = false, Name="resultCode", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int resultCode {
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		private int _gold;
		[ProtoMember(2, IsRequired = false, Name="gold", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int gold {
			get { return _gold; }
			set { _gold = value; }
		}
		private int _diamond;
		[ProtoMember(3, IsRequired = false, Name="diamond", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int diamond {
			get { return _diamond; }
			set { _diamond = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Fieldless like Message_BuyVitality; the code and text fields sit in MessageHandle_ErrorInfo.
	/// </summary>
	[ProtoContract(Name = "Message_ErrorInfo")]
	[Serializable]
	public class Message_ErrorInfo : IExtensible {

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "MessageHandle_ErrorInfo")]
	[Serializable]
	public class MessageHandle_ErrorInfo : IExtensible {

		/// <summary>
		/// errorCode is tag 1 and errorMsg tag 2; a 0 code and an empty message both equal their
		/// defaults and are left off the wire.
		/// </summary>
		private int _errorCode;
		[ProtoMember(1, IsRequired = false, Name="errorCode", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int errorCode {
			get { return _errorCode; }
			set { _errorCode = value; }
		}
		/// <summary>
		/// Initialized to the empty string to match DefaultValue(""), so a reply without tag 2
		/// yields an empty string rather than null; the setter still accepts null, and the getter
		/// then returns null.
		/// </summary>
		private string _errorMsg = "";
		/// <summary>
		/// DataFormat.Default for a string means a length-prefixed run of UTF-8 bytes.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="errorMsg", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string errorMsg {
			get { return _errorMsg; }
			set { _errorMsg = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Request with a single string, giftCode, in tag 1; an empty code is not written, so the
	/// receiver sees the same bytes as a message that never set it.
	/// </summary>
	[ProtoContract(Name = "Message_GiftCode")]
	[Serializable]
	public class Message_GiftCode : IExtensible {

		private string _giftCode = "";
		[ProtoMember(1, IsRequired = false, Name="giftCode", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string giftCode {
			get { return _giftCode; }
			set { _giftCode = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "MessageHandle_GiftCode")]
	[Serializable]
	public class MessageHandle_GiftCode : IExtensible {

		private int _resultCode;
		[ProtoMember(1, IsRequired = false, Name="resultCode", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int resultCode {
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		/// <summary>
		/// Readonly and getter-only, so it is never null: protobuf-net appends one GiftItem per
		/// tag-2 entry to this existing list during a read, and callers add to it rather than
		/// replace it.
		/// </summary>
		private readonly List<GiftItem> _gifts = new List<GiftItem>();
		/// <summary>
		/// Without a DefaultValue an empty list simply writes nothing, and each element is written
		/// as its own length-delimited tag-2 entry.
		/// </summary>
		[ProtoMember(2, Name="gifts", DataFormat = DataFormat.Default)]
		public List<GiftItem> gifts {
			get { return _gifts; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	///////////////////////////////////////////////////////////////
	/// Global Data Type
	///////////////////////////////////////////////////////////////
	/**
	 * 
	 * 礼品物品
	 */

	[ProtoContract(Name = "GiftItem")]
	[Serializable]
	public class GiftItem : IExtensible {

		/** id */
		private int _itemId;
		/// <summary>
		/// Written as a varint and omitted when 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="itemId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemId {
			get { return _itemId; }
			set { _itemId = value; }
		}
		/** 数量 */
		private int _itemNum;
		/// <summary>
		/// A GiftItem with both itemId and itemNum at 0 serializes as an empty embedded message,
		/// yet it still occupies one entry in the gifts list.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="itemNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int itemNum {
			get { return _itemNum; }
			set { _itemNum = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Request with an int in tag 1 and a bool in tag 2; a false missionFinish equals its
	/// DefaultValue and is not sent, so only true ever appears on the wire.
	/// </summary>
	[ProtoContract(Name = "Message_Guide")]
	[Serializable]
	public class Message_Guide : IExtensible {

		/** 结束的引导ID */
		private int _completeGuideId;
		[ProtoMember(1, IsRequired = false, Name="completeGuideId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int completeGuideId {
			get { return _completeGuideId; }
			set { _completeGuideId = value; }
		}
		/** 第一个任务是否已经完成 */
		private bool _missionFinish;
		/// <summary>
		/// A bool with DataFormat.Default is encoded as a one-byte varint, 1 for true.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="missionFinish", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool missionFinish {
			get { return _missionFinish; }
			set { _missionFinish = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Reply carrying only resultCode, which like the others reads back as 0 when absent.
	/// </summary>
	[ProtoContract(Name = "MessageHandle_Guide")]
	[Serializable]
	public class MessageHandle_Guide : IExtensible {

		private int _resultCode;
		[ProtoMember(1, IsRequired = false, Name="resultCode", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int resultCode {
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Request with userId in tag 1 and lastTime in tag 2; nothing here parses lastTime, so to this
	/// class it is an opaque string whose format is set by whoever builds it.
	/// </summary>
	[ProtoContract(Name = "Message_Mail")]
	[Serializable]
	public class Message_Mail : IExtensible {

		private int _userId;
		[ProtoMember(1, IsRequired = false, Name="userId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int userId {
			get { return _userId; }
			set { _userId = value; }
		}
		private string _lastTime = "";
		[ProtoMember(2, IsRequired = false, Name="lastTime", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string lastTime {
			get { return _lastTime; }
			set { _lastTime = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Reply with resultCode, a repeated Mail list in tag 2 and a repeated int list in tag 3; both
	/// lists are readonly, filled in place on read, and empty rather than null when the server
	/// sends none.
	/// </summary>
	[ProtoContract(Name = "MessageHandle_Mail")]
	[Serializable]
	public class MessageHandle_Mail : IExtensible {

		private int _resultCode;
		[ProtoMember(1, IsRequired = false, Name="resultCode", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int resultCode {
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		private readonly List<Mail> _mail = new List<Mail>();
		[ProtoMember(2, Name="mail", DataFormat = DataFormat.Default)]
		public List<Mail> mail {
			get { return _mail; }
		}
		/** 已经发送的邮件id集合 */
		private readonly List<int> _alreadySendIds = new List<int>();
		/// <summary>
		/// Since IsPacked is not set, each id is written as its own tag-3 varint entry, and a read
		/// appends them in wire order.
		/// </summary>
		[ProtoMember(3, Name="alreadySendIds", DataFormat = DataFormat.TwosComplement)]
		public List<int> alreadySendIds {
			get { return _alreadySendIds; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	///////////////////////////////////////////////////////////////
	/// Global Data Type
	///////////////////////////////////////////////////////////////

	[ProtoContract(Name = "Mail")]
	[Serializable]
	public class Mail : IExtensible {

		/// <summary>
		/// Mail is embedded in MessageHandle_Mail; its nine tags run 1 to 9 in declaration order
		/// and have to line up with the numbering the server uses.
		/// </summary>
		private int _mailId;
		[ProtoMember(1, IsRequired = false, Name="mailId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mailId {
			get { return _mailId; }
			set { _mailId = value; }
		}
		private int _mailTemplateId;
		[ProtoMember(2, IsRequired = false, Name="mailTemplateId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int mailTemplateId {
			get { return _mailTemplateId; }
			set { _mailTemplateId = value; }
		}
		/// <summary>
		/// The initializer and DefaultValue agree on MailType.CHARGE, so CHARGE is left off the
		/// wire and an absent tag 3 reads back as CHARGE.
		/// </summary>
		private MailType _mailType = MailType.CHARGE;
		/// <summary>
		/// An enum with TwosComplement is sent as the varint of its underlying integer value.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="mailType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(MailType.CHARGE)]
		public MailType mailType {
			get { return _mailType; }
			set { _mailType = value; }
		}
		/// <summary>
		/// No initializer, so the field starts at the enum's zero value, while DefaultValue names
		/// SUCCESS: protobuf-net omits the field whenever it equals SUCCESS, and a reader then
		/// keeps whatever value its own instance already held.
		/// </summary>
		private MailSubType _subType;
		[ProtoMember(4, IsRequired = false, Name="subType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(MailSubType.SUCCESS)]
		public MailSubType subType {
			get { return _subType; }
			set { _subType = value; }
		}
		private string _mailTitle = "";
		[ProtoMember(5, IsRequired = false, Name="mailTitle", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string mailTitle {
			get { return _mailTitle; }
			set { _mailTitle = value; }
		}
		private string _mailContent = "";
		[ProtoMember(6, IsRequired = false, Name="mailContent", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string mailContent {
			get { return _mailContent; }
			set { _mailContent = value; }
		}
		/// <summary>
		/// Kept as a string; nothing in these contracts converts it to a date.
		/// </summary>
		private string _createDate = "";
		[ProtoMember(7, IsRequired = false, Name="createDate", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string createDate {
			get { return _createDate; }
			set { _createDate = value; }
		}
		/// <summary>
		/// Null until set; a null attachment writes nothing, so a Mail read without tag 8 has
		/// attachMent null and callers must check it before touching its items.
		/// </summary>
		private AttachMent _attachMent = null;
		[ProtoMember(8, IsRequired = false, Name="attachMent", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public AttachMent attachMent {
			get { return _attachMent; }
			set { _attachMent = value; }
		}
		private string _sender = "";
		[ProtoMember(9, IsRequired = false, Name="sender", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string sender {
			get { return _sender; }
			set { _sender = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	///////////////////////////////////////////////////////////////
	/// Global Data Type
	///////////////////////////////////////////////////////////////

	[ProtoContract(Name = "AttachMent")]
	[Serializable]
	public class AttachMent : IExtensible {

		/// <summary>
		/// A readonly list appended to on read; an AttachMent whose list is empty still serializes
		/// as an empty tag-8 entry inside its Mail, so the reader gets a non-null AttachMent with
		/// no items, unlike the null case.
		/// </summary>
		private readonly List<Item> _item = new List<Item>();
		[ProtoMember(1, Name="item", DataFormat = DataFormat.Default)]
		public List<Item> item {
			get { return _item; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	///////////////////////////////////////////////////////////////
	/// Global Data Type
	///////////////////////////////////////////////////////////////

	[ProtoContract(Name = "Item")]
	[Serializable]
	public class Item : IExtensible {

		/// <summary>
		/// Same shape as GiftItem, id in tag 1 and num in tag 2, but a separate contract, used only
		/// by AttachMent.
		/// </summary>
		private int _id;
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id {
			get { return _id; }
			set { _id = value; }
		}
		private int _num;
		[ProtoMember(2, IsRequired = false, Name="num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int num {
			get { return _num; }
			set { _num = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Request with userId in tag 1 and a repeated id list in tag 2, so one message can name
	/// several mails; duplicate ids are written as they stand.
	/// </summary>
	[ProtoContract(Name = "Message_MailReward")]
	[Serializable]
	public class Message_MailReward : IExtensible {

		private int _userId;
		[ProtoMember(1, IsRequired = false, Name="userId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int userId {
			get { return _userId; }
			set { _userId = value; }
		}
		/// <summary>
		/// Despite the singular name it holds many ids; it is readonly, so callers add to it and a
		/// read appends one entry per tag-2 value.
		/// </summary>
		private readonly List<int> _mailId = new List<int>();
		[ProtoMember(2, Name="mailId", DataFormat = DataFormat.TwosComplement)]
		public List<int> mailId {
			get { return _mailId; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[ProtoContract(Name = "MessageHandle_MailReward")]
	[Serializable]
	public class MessageHandle_MailReward : IExtensible {

		private int _resultCode;
		[ProtoMember(1, IsRequired = false, Name="resultCode", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int resultCode {
			get { return _resultCode; }
			set { _resultCode = value; }
		}
		private int _gold;
		[ProtoMember(2, IsRequired = false, Name="gold", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int gold {
			get { return _gold; }
			set { _gold = value; }
		}
		private int _diamond;
		[ProtoMember(3, IsRequired = false, Name="diamond", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int diamond {
			get { return _diamond; }
			set { _diamond = value; }
		}
		/// <summary>
		/// Elements are the nested ItemStruct type of Message_DailyBattleResult rather than Item or
		/// GiftItem, and that contract decides how each tag-4 entry is encoded.
		/// </summary>
		private readonly List<Message_DailyBattleResult.ItemStruct> _itemInfo = new List<Message_DailyBattleResult.ItemStruct>();
		[ProtoMember(4, Name="itemInfo", DataFormat = DataFormat.Default)]
		public List<Message_DailyBattleResult.ItemStruct> itemInfo {
			get { return _itemInfo; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Fieldless request with no MessageHandle_ counterpart among these classes; it serializes to
	/// nothing beyond preserved unknown fields.
	/// </summary>
	[ProtoContract(Name = "Message_PlayerLevelUp")]
	[Serializable]
	public class Message_PlayerLevelUp : IExtensible {

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
