/*
 * Holds the tarot award tiers read from a binary asset. Init fills a static array shared by every
 * instance. GetAwards hands out that same array, which is null until Init has run.
 */
using System.IO;
using UnityEngine;

/// <summary>
/// One tier: its card count plus three goods and three attribute rewards, each an id and an amount.
/// </summary>
public class TarotAward
{
    public int masterCardNum;               //获得大牌数量
    public AwardItem[] awardGoods;            //奖励物品
    public AwardItem[] awardAttr;             //奖励属性
}

public class TarotConfigManager
{
    static private TarotAward[] m_award = null;

    static private TarotConfigManager m_Instance = null;

    static public TarotConfigManager Instance()
    {
        if( m_Instance == null )
        {
            m_Instance = new TarotConfigManager();
        }

        return m_Instance;
    }
    
    public TarotAward[] GetAwards()
    {
        return m_award;
    }

    public void Init(TextAsset _Txt)
    {
        MemoryStream stream = null;
        BinaryReader reader = null;
        try
        {
            // Little-endian layout: an Int16 tier count, then for each tier an Int32 card count,
            // three Int32 id and count pairs for goods and three for attributes, 52 bytes per
            // tier.
            stream = new MemoryStream(_Txt.bytes);
            reader = new BinaryReader(stream);

            int length = reader.ReadInt16();

            m_award = new TarotAward[length];

            for (int index = 0; index < length; ++index)
            {
                m_award[index] = new TarotAward();
                m_award[index].masterCardNum = reader.ReadInt32();
                m_award[index].awardGoods = new AwardItem[3];
                m_award[index].awardAttr = new AwardItem[3];

                for (int cnt = 0; cnt < 3; cnt++)
                {
                    m_award[index].awardGoods[cnt].id = reader.ReadInt32();
                    m_award[index].awardGoods[cnt].num = reader.ReadInt32();
                }
                for (int cnt = 0; cnt < 3; cnt++)
                {
                    m_award[index].awardAttr[cnt].id = reader.ReadInt32();
                    m_award[index].awardAttr[cnt].num = reader.ReadInt32();
                }
            }

            reader.Close();
            stream.Close();
            reader = null;
            stream = null;
        }
        catch (IOException)
        {
            // A short file ends here through EndOfStreamException, leaving tiers after the last
            // full read null.
            Debug.Log("Read Build bytesFiles ERROR");
        }
    }
}
