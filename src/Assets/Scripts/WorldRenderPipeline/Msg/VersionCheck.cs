/*
 * Builds the signed version-check request, queues it on the gateway channel, and keeps a send
 * timer and counter. RequestData fills a JSON object from VersionCheckArgs, refreshing the code
 * version, channel, resource version and package signature from GameProxy and PlatFormManager. It
 * then signs and wraps the JSON the same way as the login request: an MD5 hash over the ids, the
 * JSON and the platform key, followed by the escaped JSON plus that hash.
 * SendGateWayVersionCheckData runs this on the shared s_versionCheckArgs, queues s_ContentStr, and
 * then updates the timer and counter.
 */
using System;
using System.Text;
using LitJson;
using UnityEngine;
public class VersionCheck
{
    public static string s_JsonStr = string.Empty;
    public static string s_ContentStr = string.Empty;
    public static string s_SignResultStr = string.Empty;

    /// <summary>
    /// Shared by every send, so its timestamp from construction and any values written back to it
    /// persist between checks.
    /// </summary>
    public static VersionCheckArgs s_versionCheckArgs = new VersionCheckArgs();

    /// <summary>
    /// Set to 0 on each send; nothing in this class reads it.
    /// </summary>
    public static float s_GameWayCheckTime = 0;

    /// <summary>
    /// Goes up by one on each send and is never reset in this class.
    /// </summary>
    public static int s_GameWayCheckCount = 0;

    public static int s_CheckType = 0;

    public static void RequestData(VersionCheckArgs args)
    {
        LitJson.JsonData jdField = new LitJson.JsonData();
        jdField[args.COMMANDID_KEY] = (int)args.CommandidValue;
        jdField[args.APPID_KEY] = args.AppIdValue;
        // The code version is sent as a string via ToString, while resVersion below stays a
        // number; the login request sends both as strings.
        jdField[args.CODEVERSION_KEY] = args.CodeVersionValue = GameProxy.s_CodeVersion.ToString();
        jdField[args.PHONE_KEY] = args.PhoneValue;
        jdField[args.UA_KEY] = args.UaValue;
        jdField[args.RESTYPE_KEY] = args.ResTypeValue;
        jdField[args.CHANNEIID_KEY] = args.ChannelIdValue = PlatFormManager.s_ChannelId;
        jdField[args.IP_KEY] = args.IpValue;
        // The default of 1 is overwritten from GameProxy on every call.
        jdField[args.RESVERSION_KEY] = args.ResVersionValue = GameProxy.s_ResVersion;
        jdField[args.HAVE_CARD_KEY] = args.HaveCardValue;
        jdField[args.PACKAGE_TYPE_KEY] = (int)args.PackageTypeValue;
        // PACKAGE_SIGN_KEY and PSIGN_KEY are both "packageSign", so the write three lines below
        // replaces this one and the JSON carries the platform sign string.
        jdField[args.PACKAGE_SIGN_KEY] = args.PackageSignValue;
        jdField[args.TIMESTAMP_KEY] = args.TimestampValue;
        jdField[args.SIGN_KEY] = args.SignValue;
        // Read by name from PlatFormManager on each call and stored back on args.
        jdField[args.PSIGN_KEY] = args.PSignValue = PlatFormManager.GetString("s_SignStr"); //L:获取签名参数
        Debug.LogError("get pageage sign key  " + args.PSignValue);
        // The hash below covers exactly this text, so it has to come after every field above is
        // set.
        s_JsonStr = jdField.ToJson();

        //L:签名
        string signReqStr = StringConnect.ConnectStrRule((ushort)CmdType.VERSION_CHECK_REQUEST,
                                     PlatFormManager.s_AppID,
                                     PlatFormManager.s_ChannelId,
                                     s_JsonStr,
                                     "key",
                                     PlatFormManager.s_Key);
        s_SignResultStr = "";
        // The MD5 is taken over the command id, app id, channel id, the JSON and the platform key.
        s_SignResultStr = MD5SignAlgorithm.GetMD5String(signReqStr);

        //L:第二层
        string encodeStr = System.Uri.EscapeDataString(s_JsonStr);
        // The escaped JSON is sent with the hash under "sign"; the platform key does not appear in
        // what is sent.
        s_ContentStr = StringConnect.ConnectStrRule((ushort)CmdType.VERSION_CHECK_REQUEST,
                                     PlatFormManager.s_AppID,
                                     PlatFormManager.s_ChannelId,
                                     encodeStr,
                                     "sign",
                                     s_SignResultStr);

    }


    public static void SendGateWayVersionCheckData()
    {
        // Rebuilds before queuing so the content reflects the current versions and package sign.
        RequestData(s_versionCheckArgs);
        // Unlike the login send, pending HTTP requests are not cleared first.
        NetManger.Instance().ChangeHttpType(HttpType.Http_Gateway);
        NetManger.Instance().AddGatewayMessage(s_ContentStr,
               LoginNetMsgHander.GETLoginRequestURL(),
                SendType.Http_String,
        SendFun.VersionCheck,
        false);
        // The timer restarts only after the message is queued.
        s_GameWayCheckTime = 0;
        s_GameWayCheckCount++;
    }
}

/// <summary>
/// Values and JSON key names for one version-check request, each value behind a plain get/set
/// property.
/// </summary>
public class VersionCheckArgs
{

    private int _ipValue = 0;

    public readonly string COMMANDID_KEY = "commandId";
    public readonly string APPID_KEY = "appId";
    public readonly string CODEVERSION_KEY = "codeVersion";
    public readonly string PHONE_KEY = "phone";
    public readonly string UA_KEY = "ua";
    public readonly string RESTYPE_KEY = "resType";
    public readonly string CHANNEIID_KEY = "channelId";
    public readonly string IP_KEY = "ip";
    public readonly string RESVERSION_KEY = "resVersion";
    public readonly string HAVE_CARD_KEY = "haveCard";
    public readonly string PACKAGE_TYPE_KEY = "packageType";
    public readonly string PACKAGE_SIGN_KEY = "packageSign";
    public readonly string TIMESTAMP_KEY = "timestamp";
    public readonly string SIGN_KEY = "sign";
    public readonly string PSIGN_KEY = "packageSign";

    private short _commandidValue = (short)CmdType.VERSION_CHECK_REQUEST;
    private int _appIdValue = (int)(AppIDType.APP_YAOGUAIXING);
    private string _codeVersionValue = "0";
    private string _phoneValue = string.Empty;
    private string _uaValue = string.Empty;
    /// <summary>
    /// The default resource type that is sent is "webp".
    /// </summary>
    private string _resTypeValue = "webp";
    private int _channelIdValue = (int)(ChannelIDType.CNANNEL_TA);
    private int _resVersionValue = 1;
    /// <summary>
    /// haveCard and packageType default to 1 and are sent as numbers, with packageType widened from
    /// byte to int.
    /// </summary>
    private int _haveCardValue = 1;
    private byte _packageTypeValue = 1;
    private string _packageSignValue = string.Empty;
    /// <summary>
    /// Taken once at construction; reusing the static instance keeps that time.
    /// </summary>
    private int _timestampValue = TimeStamp.GetTimeStamp();
    private string _signValue = string.Empty;

    /// <summary>
    /// The backing field for PSignValue, separate from _packageSignValue even though both are
    /// written under the "packageSign" key.
    /// </summary>
    private string _packageSign = string.Empty;

    public short CommandidValue
    {
        get { return _commandidValue; }
        set { _commandidValue = value; }
    }

    public int AppIdValue
    {
        get { return _appIdValue; }
        set { _appIdValue = value; }
    }

    public string CodeVersionValue
    {
        get { return _codeVersionValue; }
        set { _codeVersionValue = value; }
    }

    public string PhoneValue
    {
        get { return _phoneValue; }
        set { _phoneValue = value; }
    }

    public string UaValue
    {
        get { return _uaValue; }
        set { _uaValue = value; }
    }

    public string ResTypeValue
    {
        get { return _resTypeValue; }
        set { _resTypeValue = value; }
    }

    public int ChannelIdValue
    {
        get { return _channelIdValue; }
        set { _channelIdValue = value; }
    }

    public int IpValue
    {
        get { return _ipValue; }
        set { _ipValue = value; }
    }

    public int ResVersionValue
    {
        get { return _resVersionValue; }
        set { _resVersionValue = value; }
    }

    public int HaveCardValue
    {
        get { return _haveCardValue; }
        set { _haveCardValue = value; }
    }

    public byte PackageTypeValue
    {
        get { return _packageTypeValue; }
        set { _packageTypeValue = value; }
    }

    public string PackageSignValue
    {
        get { return _packageSignValue; }
        set { _packageSignValue = value; }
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
