/*
 * Routes network traffic through one lazily created shared instance that owns an HTTP manager and
 * a socket manager. Instance builds and initializes both on first use, and Relase shuts them down
 * and drops the instance, so the next Instance call creates fresh managers. Messages go to the
 * HTTP manager for Http_Normal and to the socket otherwise. Update must run every tick: it always
 * pumps HTTP, and pumps the socket only after ConnectSocket.
 */
using System;

public class NetManger
{
    /// <summary>
    /// Shared instance; null before the first Instance call and again after Relase.
    /// </summary>
    public static NetManger sNetManger;

    private HttpManager mHttpManager;
    private SocketManager mSocketManager;

    /// <summary>
    /// Set by ConnectSocket, cleared by CloseSocket; Update polls the socket only while it is true.
    /// </summary>
    private bool mSocketConnect = false;

    private string mSessionID = string.Empty;
    public string SessionID
    {
        set { mSessionID = value; }
        get { return mSessionID; }
    }


    public NetManger()
    {
       
    }

    public static NetManger Instance()
    {
        if (sNetManger == null)
        {
            sNetManger = new NetManger();
            sNetManger.Init();
        }

        return sNetManger;
    }

    //摧毁后必须重新调用Instance 
    public static void Relase()
    {
        if (sNetManger != null)
        {
			if(sNetManger.mSocketManager!=null)
			{
            	sNetManger.mSocketManager.Relase();
			}
            if (sNetManger.mHttpManager !=null)
            {
                sNetManger.mHttpManager.CloseCurRequest();
            }
            // Clearing the field makes the next Instance call build and initialize new managers.
            sNetManger = null;
        }
    }

    private void Init()
    {
        mHttpManager = new HttpManager();
        mSocketManager = new SocketManager();
    }

    public HttpManager GetHttpManager()
    {
        return mHttpManager;
    }

    public SocketManager GetSocketManager()
    {
        return mSocketManager;
    }
    //http消息发送
    public void AddHttpMsg(MessageObject obj, NetType type = NetType.Http_Normal)
    {
        // Every other NetType value is sent over the socket instead.
        if (type == NetType.Http_Normal)
        {
            mHttpManager.AddHttpMsg(obj);
        }
        else
        {
			mSocketManager.SendMessage (obj);
        }

    }

    public void AddGatewayMessage(string info, string url, SendType type, SendFun fun,bool needWait=true)
    {
        // Wraps the arguments in a request object and queues it on the HTTP manager.
        HttpGateway mg = new HttpGateway();
        mg.info = info;
        mg.url = url;
        mg.type = type;
        mg.fun = fun;
        mg.needWait = needWait;
        mHttpManager.AddGatewayMessage(mg);
    }

    public void SetConnectData(ServerData data)
    {
        mHttpManager.SetConnectData(data);
    }

    public void ChangeHttpType(HttpType Type)
    {
        mHttpManager.ChangeHttpType(Type);
    }

    public void CloseSocket()
    {
        mSocketManager.Disconnect();
        mSocketConnect = false;
    }

    //链接socket
    public void ConnectSocket(string url,int _type=0)
    {
        mSocketManager.CreateConnect(url,  _type);
        // Marks the socket active so Update starts polling it.
        mSocketConnect = true;
    }

    public void Update()
    {
        mHttpManager.Update();
        if (mSocketConnect)
        {
            mSocketManager.Update();
        }
    }
  
}
