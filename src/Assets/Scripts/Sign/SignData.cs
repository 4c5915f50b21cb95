/*
 * Holds sign-in UI state as a lazily created singleton and fills part of it from binary
 * TextAssets. Init reads an Int16 count and then that many Int16 ids. InitTotalAward reads an
 * Int16 count and then fixed-size cumulative reward records into m_award, which the Award property
 * exposes. Both readers use BinaryReader's little-endian format and catch IOException, including
 * the EndOfStreamException of a truncated asset, by logging it.
 */
using UnityEngine;
using System.IO;

public class SignUIData : Flagable
{
    /// <summary>
    /// SIGN_INFO and SIGN_AWARD reuse SignUIFlag.SignUIInit (16) and SignUIFlag.NormalReceive (4).
    /// </summary>
    public const int SIGN_INFO = SignUIFlag.SignUIInit;     //签到信息到达
    public const int SIGN_AWARD = SignUIFlag.NormalReceive; //签到成功：显示奖励

    public struct AwardItem
    {
        public int id;
        public int num;
    }
    /// <summary>
    /// One cumulative sign-in milestone: a total day count and exactly six rewards, as read by
    /// InitTotalAward.
    /// </summary>
    public struct SignTotal_Award
    {
        public int signTotalDays;
        public AwardItem[] rewards;
    }
    static private SignUIData _instance;

    public long ServerStartData;
    public int month;       //活动月份
    public int days;        //活动天数
    public int needVip;     //是否为VIP
    public int status;      //活动状态
    public int type;        //活动类型
    public bool change;     //是否改变
    public int id;
    public static UIAtlas m_HeroUIAtlasGlyph;
    public static UIAtlas m_CommonItempAtlasGlyph;
    public int CurrentActiveID;
    public operate_active.ActiveShowItem mDatas;
    public bool IsPress = false;
    public Vector3 signButtonPosition;
    public int CurrentTotalDays = 0;    //全部的签到天数
    public int TotalReceiveAwardDays = 0;   //领取的签到的天数

    private SignTotal_Award[] m_award;

    /// <summary>
    /// Creates the shared instance on the first call and returns that same instance afterwards.
    /// </summary>
    static public SignUIData Instance()
    {
        if(_instance == null)
        {
            _instance = new SignUIData();
            if(_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(SignUIData) + " as singleton!");
            }
        }

        return _instance;
    }
    /// <summary>
    /// Null until InitTotalAward has run; after that, the array it built.
    /// </summary>
    public SignTotal_Award[] Award
    {
        get
        {
            if(m_award != null)
            {
                return m_award;
            }
            else
            {
                return null;
            }
        }
    }
    public void Init(TextAsset _Txt)
    {
        MemoryStream m_stream = null;
        BinaryReader m_reader = null;
        try
        {
            m_stream = new MemoryStream(_Txt.bytes);
            m_reader = new BinaryReader(m_stream);
            // Each id read overwrites CurrentActiveID, so only the last one remains; with a count
            // of 0 the field keeps its previous value.
            int acount = m_reader.ReadInt16();
            for (int i = 0; i < acount; i++)
            {
                CurrentActiveID = m_reader.ReadInt16();
            }
            m_reader.Close();
            m_stream.Close();
            m_reader = null;
            m_stream = null;
        }
        catch (System.IO.IOException)
        {
            Debug.Log("Read Build bytesFiles ERROR");
        }

    }

    /// <summary>
    /// 读取签到累计领取的奖励
    /// </summary>
    /// <param name="_Txt"></param>
    public void InitTotalAward(TextAsset _Txt)
    {
        MemoryStream m_stream = null;
        BinaryReader m_reader = null;
        try
        {
            m_stream = new MemoryStream(_Txt.bytes);
            m_reader = new BinaryReader(m_stream);
            int acount = m_reader.ReadInt16();
            // Each record is 52 bytes: an Int32 day count plus six Int32 id/num pairs. For
            // example, a count of 2 needs 2 + 104 = 106 bytes.
            m_award = new SignTotal_Award[acount];

            for (int i = 0; i < acount; i++)
            {
                m_award[i] = new SignTotal_Award();
                m_award[i].signTotalDays = m_reader.ReadInt32();
                m_award[i].rewards = new AwardItem[6];
                for (int j = 0; j < 6; j++)
                {
                    m_award[i].rewards[j] = new AwardItem();
                    m_award[i].rewards[j].id = m_reader.ReadInt32();
                    m_award[i].rewards[j].num = m_reader.ReadInt32();
                }
            }
            m_reader.Close();
            m_stream.Close();
            m_reader = null;
            m_stream = null;
        }
        catch(System.IO.IOException)
        {
            // If the asset is cut short, m_award keeps the records read before the failure and the
            // rest stay default.
            Debug.Log("Read Build bytesFiles ERROR");
        }
    }
}
