/*
 * Queues outgoing HTTP traffic and runs one request at a time; nothing is sent, parsed or handled
 * except when Update runs. A queued gateway message always goes before any game message, and game
 * messages go only once the type is Http_Game and a server address is set. A finished game reply
 * is split into protocol messages held in mResponseList, which HandleResponse passes to
 * MessageHandle unless handling is blocked. A failure or timeout closes the request and, if it
 * showed the waiting screen, offers reconnect. A heartbeat is sent once the game channel has been
 * idle for mHeartMaxTime.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

//http消息: 网关消息(json字符串)和游戏消息(协议包), 一次只发一个请求
public class HttpManager
{
    //请求等待时间(毫秒)
    public static int ClientWaitingTime = 15000;

    /// <summary>
    /// Starts on the gateway, so SendNext sends no game message until ChangeHttpType(Http_Game).
    /// </summary>
    private HttpType mHttpType = HttpType.Http_Gateway;
    //游戏服务器地址(来自服务器列表)
    private string mGameURL = string.Empty;

    private List<MessageObject> mMsgList = new List<MessageObject>();
    private List<HttpGateway> mGatewayList = new List<HttpGateway>();
    private List<MessageObject> mResponseList = new List<MessageObject>();

    //当前请求
    private HttpRequest mCurRequest = null;
    /// <summary>
    /// While mCurRequest runs, exactly one of mCurMsg and mCurGateway is set; OnRequestDone tells
    /// the kind of reply by which one.
    /// </summary>
    private MessageObject mCurMsg = null;
    private HttpGateway mCurGateway = null;

    //收到101后先挡住消息处理, 数据加载完再放开
    private bool mBlockMsgHandle = false;
    /// <summary>
    /// Until set, a -101 reply at the front goes to Handle101Part and is not removed; it also gates
    /// the heartbeat.
    /// </summary>
    private bool mHasRead101 = false;

    //心跳
    private float mHeartTime = 0;
    private float mHeartMaxTime = 120f;

    public void SetConnectData(ServerData data)
    {
        mGameURL = data.Ip + ":" + data.Port + "/";
        // Contains checks the whole text, so an Ip already given with the scheme is kept as is and
        // the result still ends in '/'.
        if (!mGameURL.Contains("http://"))
        {
            mGameURL = "http://" + mGameURL;
        }
    }

    public void ChangeHttpType(HttpType type)
    {
        mHttpType = type;
    }

    public void AddHttpMsg(MessageObject obj)
    {
        mMsgList.Add(obj);
    }

    public void AddGatewayMessage(HttpGateway mg)
    {
        mGatewayList.Add(mg);
    }

    //重连后重发
    public void AddBackUpHttpMsg(MessageObject obj)
    {
        // Put at the front so the re-sent message goes out before newer queued ones.
        mMsgList.Insert(0, obj);
    }

    public void AddBackUpGatewayHttpMsg(HttpGateway mg)
    {
        mGatewayList.Insert(0, mg);
    }

    public void SetHasRead101(bool read)
    {
        mHasRead101 = read;
    }

    public void SetBlockMsgHandle(bool block)
    {
        mBlockMsgHandle = block;
    }

    public void SetHeartMaxTime(float time)
    {
        mHeartMaxTime = time;
    }

    //清掉还没发的请求
    public void ClearRequest()
    {
        // Only unsent messages go; a running request and parsed replies stay, which ClearAll drops
        // too.
        mMsgList.Clear();
        mGatewayList.Clear();
    }

    public void ClearAll()
    {
        ClearRequest();
        CloseCurRequest();
        mResponseList.Clear();
        // Resetting the gate sends the next -101 reply to Handle101Part again.
        mHasRead101 = false;
        mBlockMsgHandle = false;
    }

    public void CloseCurRequest()
    {
        if (mCurRequest != null)
        {
            mCurRequest.Close();
        }
        mCurRequest = null;
        mCurMsg = null;
        mCurGateway = null;
    }

    public void Update()
    {
        if (mCurRequest != null)
        {
            // Timeout is only checked while the request is still running; a done request is never
            // treated as timed out.
            if (mCurRequest.IsDone)
            {
                OnRequestDone();
            }
            else if (mCurRequest.IsTimeOut())
            {
                OnNetError(TextIndex.HTTPREQUEST_212_0);
            }
        }

        // Checked again after the branches above closed the request, so the next message can start
        // in the same frame.
        if (mCurRequest == null)
        {
            SendNext();
        }

        HandleResponse();
        UpdateHeartBeat();
    }

    private void SendNext()
    {
        if (mGatewayList.Count > 0)
        {
            HttpGateway mg = mGatewayList[0];
            mGatewayList.RemoveAt(0);
            // Gateway messages are sent whatever mHttpType or mGameURL is.
            SendGateway(mg);
        }
        else if (mHttpType == HttpType.Http_Game && mMsgList.Count > 0 && mGameURL != string.Empty)
        {
            MessageObject obj = mMsgList[0];
            mMsgList.RemoveAt(0);
            SendGame(obj);
        }
    }

    private void SendGateway(HttpGateway mg)
    {
        if (mg.needWait)
        {
            WaitingUIData.Instance().ShowWaitingUI(mg);
        }
        // Gateway requests carry no headers; the body is the info string in UTF-8.
        Dictionary<string, string> headers = new Dictionary<string, string>();
        mCurGateway = mg;
        mCurRequest = new HttpRequest(mg.url, Encoding.UTF8.GetBytes(mg.info), headers);
    }

    private void SendGame(MessageObject obj)
    {
        byte[] datas = MessageCreate.INSTANCE.OnSenderProtocol(obj);
        if (datas == null)
        {
            // The message is already off the queue and no request starts, so it is dropped and the
            // next one goes in a later frame.
            Debug.LogError(obj.CmdID + " Serialization Failure!");
            return;
        }
        if (obj.NeedShowWaiting)
        {
            WaitingUIData.Instance().ShowWaitingUI(obj, obj.DataType);
        }
        Dictionary<string, string> headers = new Dictionary<string, string>();
        // Echoes the session id that OnRequestDone stored from an earlier reply's header.
        if (NetManger.Instance().SessionID != string.Empty)
        {
            headers["SESSIONID"] = NetManger.Instance().SessionID;
        }
        mCurMsg = obj;
        // Each game request restarts the heartbeat count.
        mHeartTime = 0;
        mCurRequest = new HttpRequest(mGameURL, datas, headers);
    }

    private void OnRequestDone()
    {
        // A transport error goes to OnNetError, which closes the request without parsing the body.
        if (!string.IsNullOrEmpty(mCurRequest.Error))
        {
            OnNetError(TextIndex.HTTPMANAGER_519_0);
            return;
        }

        if (mCurGateway != null)
        {
            HttpGateway mg = mCurGateway;
            string text = mCurRequest.Text;
            // The text is read before CloseCurRequest disposes the WWW, so the handler runs with
            // no request open.
            CloseCurRequest();
            if (mg.needWait)
            {
                WaitingUIData.Instance().CloseWaitingUI(0);
            }
            OnGatewayMessage(mg, text);
        }
        else
        {
            MessageObject obj = mCurMsg;
            // Only a reply carrying SESSIONID replaces the stored session; GetHeader gives empty
            // when it is absent.
            string session = mCurRequest.GetHeader("SESSIONID");
            if (session != string.Empty)
            {
                NetManger.Instance().SessionID = session;
            }
            byte[] data = mCurRequest.Bytes;
            CloseCurRequest();
            ParseResponse(data);
            if (obj.NeedShowWaiting)
            {
                WaitingUIData.Instance().CloseWaitingUI(obj.CmdID);
            }
        }
    }

    //网关消息返回
    private void OnGatewayMessage(HttpGateway mg, string text)
    {
        if (mg.fun == SendFun.VersionCheck)
        {
            LoginNetMsgHander.HandleVersionCheck(text);
        }
        else if (mg.fun == SendFun.GateWayLogIn)
        {
            LoginUIData.HandleGateWayMsg(text);
        }
        else if (mg.fun == SendFun.Notice)
        {
            NoticeUIData.HandleMsg(text);
        }
    }

    //拆包: 2字节长度(含命令号) + 2字节命令号 + 包体
    private void ParseResponse(byte[] data)
    {
        if (data == null)
        {
            return;
        }
        try
        {
            int index = 0;
            while (data.Length - index > 3)
            {
                // Big-endian length that counts the command and body. Example: bytes 00 05 00 0A
                // 01 02 03 give len 5, protocol 10, a 3-byte body, and index moves on by 7.
                int len = data[index + 1] + (data[index] << 8);
                // A length under 2 or longer than what follows stops parsing; packets already
                // queued stay.
                if (len < 2 || len > data.Length - index - 2)
                {
                    break;
                }
                // Read as a signed 16-bit value, so the high bit set gives a negative command.
                short protocol = (short)((data[index + 2] << 8) + data[index + 3]);
                byte[] body = new byte[len - 2];
                Array.Copy(data, index + 4, body, 0, len - 2);
                index += len + 2;
                MessageObject message = MessageParsing.INSTANCE.OnCommand(protocol, body);
                if (message != null)
                {
                    mResponseList.Add(message);
                }
                else
                {
                    // An unknown command is skipped and parsing goes on with the next packet.
                    Debug.Log("http unknown message " + protocol);
                }
            }
        }
        catch (Exception e)
        {
            // An exception stops the rest of the body; earlier packets stay queued.
            Debug.LogError(TextIndex.HTTPMANAGER_426_0 + " " + e.ToString());
        }
    }

    //交给MessageHandle处理
    private void HandleResponse()
    {
        if (mResponseList.Count == 0)
        {
            return;
        }
        // Blocking stops dispatch mid-list; the rest waits for SetBlockMsgHandle(false).
        while (!mBlockMsgHandle && mResponseList.Count > 0)
        {
            MessageObject message = mResponseList[0];
            // The message is not removed here, so Handle101Part must set mHasRead101 or block
            // handling for the loop to move on.
            if (message.CmdID == -101 && !mHasRead101)
            {
                MessageHandle.instance().Handle101Part(message);
                continue;
            }
            mResponseList.RemoveAt(0);
            MessageHandle.instance().MessageController(message);
        }
        // Only reached with an empty list when this frame's dispatch drained it, not while blocked
        // with replies left.
        if (mResponseList.Count == 0)
        {
            MessageHandle.instance().DisplayUIAfterWaitingUIEnd();
        }
    }

    //请求失败或超时: 关掉等待, 弹出重连
    private void OnNetError(string error)
    {
        // Read before CloseCurRequest clears the current message.
        bool needWait = (mCurGateway != null && mCurGateway.needWait) || (mCurMsg != null && mCurMsg.NeedShowWaiting);
        Debug.Log("http error: " + error);
        CloseCurRequest();
        // A request without a waiting screen fails silently, and the message is not queued again.
        if (needWait)
        {
            UIManager.Instance().CloseWaiting();
            UIManager.Instance().ShowReconnect();
        }
    }

    private void UpdateHeartBeat()
    {
        if (!mHasRead101 || mHttpType != HttpType.Http_Game)
        {
            return;
        }
        mHeartTime += Time.deltaTime;
        // Counts frame time and fires only with nothing in flight or queued; at the default 120,
        // after two minutes without a game request.
        if (mHeartTime >= mHeartMaxTime && mCurRequest == null && mMsgList.Count == 0)
        {
            mHeartTime = 0;
            MessageSendManager.Instance().SendProto0001(true);
        }
    }
}
