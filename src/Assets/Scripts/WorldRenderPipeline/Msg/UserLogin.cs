/*
 * Builds the signed gateway login request and queues it for sending. RequestData copies the fields
 * of a UserLoginArgs into a flat JSON object. Along the way it overwrites the passport, session,
 * channel and version fields with values from PlatFormManager and GameProxy, and stores them back
 * onto the args. It then takes an MD5 hash of a string made from the command id, app id, channel
 * id, that JSON and the platform key, and builds the outgoing content from the URI-escaped JSON
 * and that hash. SendGateWayLoginData runs RequestData on the shared s_userArgs and hands
 * s_ContentStr to NetManger on the gateway HTTP channel.
 */
using System;
using LitJson;
using UnityEngine;

public class UserLogin
{
    //L:用于维度登录数据
    public static string s_JsonStr = string.Empty;
    /// <summary>
    /// The string that is actually sent: the command, app and channel ids, the escaped JSON, and
    /// the hash under the "sign" label.
    /// </summary>
    public static string s_ContentStr = string.Empty;
    /// <summary>
    /// The MD5 of the key-bearing string, replaced on every RequestData call.
    /// </summary>
    public static string s_SignResultStr = string.Empty;
    /// <summary>
    /// A single instance shared by every send, so values RequestData writes into it, and its
    /// timestamp from construction, carry over between logins.
    /// </summary>
    public static UserLoginArgs s_userArgs = new UserLoginArgs();

    /// <summary>
    /// Fills s_JsonStr, then s_SignResultStr, then s_ContentStr, each step reading the one before.
    /// It also changes args, so passing s_userArgs updates the shared instance.
    /// </summary>
    public static void RequestData(UserLoginArgs args)
    {
        //L:第一层
        LitJson.JsonData jdField = new LitJson.JsonData();
        // Byte and short values are widened to int because LitJson's JsonData converts only from
        // int, long, double, bool and string; the same holds for the other int casts below.
        jdField[args.COMMANDID_KEY] = (int)args.CommandidValue;
        // The chained assignment puts the platform UUID into args and into the JSON at once, so
        // any PassportIDValue a caller set beforehand is replaced.
        jdField[args.PASSPORT_KEY] = args.PassportIDValue = PlatFormManager.s_UUID;
        // The session string from PlatFormManager is sent under the "passwd" key and also stored
        // on args.
        jdField[args.PASSWD_KEY] = args.PasswdValue = PlatFormManager.s_Session;
        jdField[args.LANGTYPE_KEY] = (int)args.LangTypeValue;
        jdField[args.APPID_KEY] = args.AppIdValue;
        jdField[args.OSTYPE_KEY] = (int)args.OsTypeValue;
        jdField[args.FIRSTLOGIN_KEY] = (int)args.FirstLoginValue;
        jdField[args.UA_KEY] = args.UaValue;
        jdField[args.PHONE_KEY] = args.PhoneValue;
        // The channel id also comes from PlatFormManager on each call, replacing the default or
        // any value set on args.
        jdField[args.CHANNEIID_KEY] = args.ChannelIdValue = PlatFormManager.s_ChannelId;
        jdField[args.RESTYPE_KEY] = args.ResTypeValue;
        jdField[args.IP_KEY] = args.IpValue;
        jdField[args.CONNETTYPE_KEY] = (int)args.ConnetTypeValue;
        jdField[args.IMEI_KEY] = args.ImeiValue;
        // Appending "" turns both versions into strings, so this request sends codeVersion and
        // resVersion as JSON strings, for example "12" rather than 12.
        jdField[args.CODEVERSION_KEY] = args.CodeVersionValue = GameProxy.s_CodeVersion + "";
        jdField[args.RESVERSION_KEY] = args.ResVersionValue = GameProxy.s_ResVersion + "";
        jdField[args.SUBCHANNELID_KEY] = args.SubChannelIdValue;
        jdField[args.VERSIONTOKEN_KEY] = args.VersionTokenValue;
        // Sent as it was when args was constructed; nothing here refreshes it.
        jdField[args.TIMESTAMP_KEY] = args.TimestampValue;
        // Empty by default; the real signature travels in the outer layer, not in this field.
        jdField[args.SIGN_KEY] = args.SignValue;

        // Signing has to come after this line because the hash covers this exact text; changing
        // any value or key above changes the signature.
        s_JsonStr = jdField.ToJson();

        //L:签名
        string signReqStr = StringConnect.ConnectStrRule((ushort)CmdType.PASSPORT_LOGIN_REQUEST,
                                     PlatFormManager.s_AppID,
                                     PlatFormManager.s_ChannelId,
                                     s_JsonStr,
                                     "key",
                                     PlatFormManager.s_Key);

        s_SignResultStr = "";
        // The hash covers signReqStr, which carries PlatFormManager.s_Key under the label "key";
        // the key itself is never placed in s_ContentStr.
        s_SignResultStr = MD5SignAlgorithm.GetMD5String(signReqStr);

        //L:第二层
        string encodeStr = System.Uri.EscapeDataString(s_JsonStr);
        // The JSON is percent-escaped before joining, so {"commandId":1 becomes
        // %7B%22commandId%22%3A1. The same id layout as the signed string is kept, with "sign" and
        // the hash taking the place of "key" and the platform key.
        s_ContentStr = StringConnect.ConnectStrRule((ushort)CmdType.PASSPORT_LOGIN_REQUEST,
                                     PlatFormManager.s_AppID,
                                     PlatFormManager.s_ChannelId,
                                     encodeStr,
                                     "sign",
                                     s_SignResultStr);
    }

    public static void SendGateWayLoginData()
    {
        // Rebuilding first makes s_ContentStr match the current platform and version values before
        // it is queued.
        RequestData(s_userArgs);
        // Pending HTTP requests are cleared before switching to the gateway type, which the
        // version-check send does not do.
        NetManger.Instance().GetHttpManager().ClearRequest();
        NetManger.Instance().ChangeHttpType(HttpType.Http_Gateway);
        NetManger.Instance().AddGatewayMessage(s_ContentStr,
                LoginNetMsgHander.GETLoginRequestURL(),
                SendType.Http_String,
        SendFun.GateWayLogIn,
        true);
    }
}


/// <summary>
/// Holds the values and JSON key names for one login request; each key is a readonly instance
/// string and each value sits behind a plain get/set property.
/// </summary>
public class UserLoginArgs
{
    /// <summary>
    /// These four fields stay at 0 unless a caller sets them; RequestData writes them out as ints.
    /// </summary>
    private byte _langTypeValue = 0;
    private byte _osTypeValue = 0;
    private int _ipValue = 0;
    private byte _connetTypeValue = 0;


    public readonly string COMMANDID_KEY = "commandId";
    public readonly string PASSPORT_KEY = "passportId";
    public readonly string PASSWD_KEY = "passwd";
    public readonly string LANGTYPE_KEY = "langType";
    public readonly string APPID_KEY = "appId";
    public readonly string OSTYPE_KEY = "osType";
    public readonly string FIRSTLOGIN_KEY = "firstLogin";
    public readonly string UA_KEY = "ua";
    public readonly string PHONE_KEY = "phone";
    public readonly string CHANNEIID_KEY = "channelId";
    public readonly string RESTYPE_KEY = "resType";
    public readonly string IP_KEY = "ip";
    public readonly string CONNETTYPE_KEY = "connetType";
    public readonly string IMEI_KEY = "imei";
    public readonly string CODEVERSION_KEY = "codeVersion";
    public readonly string RESVERSION_KEY = "resVersion";
    public readonly string SUBCHANNELID_KEY = "subChannelId";
    public readonly string VERSIONTOKEN_KEY = "versionToken";
    public readonly string TIMESTAMP_KEY = "timestamp";
    public readonly string SIGN_KEY = "sign";
    public readonly string PSIGN_KEY = "packageSign";

    /// <summary>
    /// The command enum is stored as a short and widened back to int when written to JSON.
    /// </summary>
    private short _commandidValue = (short)CmdType.PASSPORT_LOGIN_REQUEST;
    private string _passportIDValue = string.Empty;
    private string _passwdValue = string.Empty;
    private int _appIdValue = (int)(AppIDType.APP_YAOGUAIXING);
    /// <summary>
    /// The int constant is narrowed to byte at compile time; it is sent as a number.
    /// </summary>
    private byte _firstLoginValue = (int)FirstLoginCheck.FIRST_LOGIN_YES;
    private string _uaValue = string.Empty;
    private string _phoneValue = string.Empty;
    private int _channelIdValue = (int)(ChannelIDType.CNANNEL_TA);
    private string _resTypeValue = string.Empty;
    private string _imeiValue = string.Empty;
    private string _codeVersionValue = string.Empty;
    private string _resVersionValue = string.Empty;
    private string _subChannelIdValue = string.Empty;
    /// <summary>
    /// Sent as the JSON string "1", not as a number.
    /// </summary>
    private string _versionTokenValue = "1";
    /// <summary>
    /// Read once at construction, so an instance that is reused for a later request keeps its
    /// original time.
    /// </summary>
    private int _timestampValue = TimeStamp.GetTimeStamp();
    private string _signValue = string.Empty;
    private string _packageSign = string.Empty;

    public short CommandidValue
    {
        get { return _commandidValue; }
        set { _commandidValue = value; }
    }

    public string PassportIDValue
    {
        get { return _passportIDValue; }
        set { _passportIDValue = value; }
    }

    public string PasswdValue
    {
        get { return _passwdValue; }
        set { _passwdValue = value; }
    }

    public byte LangTypeValue
    {
        get { return _langTypeValue; }
        set { _langTypeValue = value; }
    }

    public int AppIdValue
    {
        get { return _appIdValue; }
        set { _appIdValue = value; }
    }

    public byte OsTypeValue
    {
        get { return _osTypeValue; }
        set { _osTypeValue = value; }
    }

    public byte FirstLoginValue
    {
        get { return _firstLoginValue; }
        set { _firstLoginValue = value; }
    }

    public string UaValue
    {
        get { return _uaValue; }
        set { _uaValue = value; }
    }

    public string PhoneValue
    {
        get { return _phoneValue; }
        set { _phoneValue = value; }
    }

    public int ChannelIdValue
    {
        get { return _channelIdValue; }
        set { _channelIdValue = value; }
    }

    public string ResTypeValue
    {
        get { return _resTypeValue; }
        set { _resTypeValue = value; }
    }

    public int IpValue
    {
        get { return _ipValue; }
        set { _ipValue = value; }
    }

    public byte ConnetTypeValue
    {
        get { return _connetTypeValue; }
        set { _connetTypeValue = value; }
    }

    public string ImeiValue
    {
        get { return _imeiValue; }
        set { _imeiValue = value; }
    }

    public string CodeVersionValue
    {
        get { return _codeVersionValue; }
        set { _codeVersionValue = value; }
    }

    public string ResVersionValue
    {
        get { return _resVersionValue; }
        set { _resVersionValue = value; }
    }

    public string SubChannelIdValue
    {
        get { return _subChannelIdValue; }
        set { _subChannelIdValue = value; }
    }

    public string VersionTokenValue
    {
        get { return _versionTokenValue; }
        set { _versionTokenValue = value; }
    }

    public int TimestampValue
    {
        get { return _timestampValue; }
        set { _timestampValue = value; }
    }

    public string SignValue
    {
        get { return _signValue; }
        set { _signValue = value; }
    }

    public string PSignValue
    {
        get { return _packageSign; }
        set { _packageSign = value; }
    }
    
}
