/*
 * Protocol-buffer enumerations for mail: the kind of event that produced a mail and the result
 * format of its content.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Message
{
    #region 枚举值
    /// <summary>
    /// 邮件生成类型
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MailType")]
    public enum MailType
    {

        /// <summary>
        /// Each ProtoEnum attribute repeats the member's name and number; when a member changes,
        /// keep the attribute's Name and Value the same as the member's.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"CHARGE", Value = 1)]
        CHARGE = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"ACTIVITY", Value = 2)]
        ACTIVITY = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"BATTLE", Value = 3)]
        BATTLE = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"NEWCOMMER", Value = 4)]
        NEWCOMMER = 4
    }

    /// <summary>
    /// 邮件内容的格式
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MailSubType")]
    public enum MailSubType
    {

        [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 0)]
        SUCCESS = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"FAIL", Value = 1)]
        FAIL = 1,
    }
    #endregion
}
