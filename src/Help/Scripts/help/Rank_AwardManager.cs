/*
 * Loads rank reward bands from a binary asset and finds the rewards for a rank. Init fills a
 * static array shared by every instance. The Award property returns that array and GetAward
 * searches it, so both expect Init to have run.
 */
using System.IO;
using UnityEngine;

public class Rank_AwardManager
{
    static private Rank_Award[] m_award = null;

    static private Rank_AwardManager m_Instance = null;
    static public Rank_AwardManager Instance()
    {
        if( m_Instance == null )
        {
            m_Instance = new Rank_AwardManager();
        }
        return m_Instance;
    }

    public Rank_Award[] Award
    {
        get
        {
            if( m_award != null )
            {
                return m_award;
            }

            return null;
        }
    }

    /// <summary>
    /// Finds the first band whose inclusive range holds rank, returns its rewards through curAward
    /// and returns the rewards of the band listed before it, or null for the first band. With bands
    /// 1-1, 2-3 and 4-10, rank 3 gives curAward the 2-3 rewards and returns the 1-1 rewards. A rank
    /// in no band sets curAward to null and returns the last band's rewards.
    /// </summary>
    public AwardItem[] GetAward( int rank ,out AwardItem[] curAward)
    {
        for( int index = 0 ; index < m_award.Length; index++ )
        {
            if( rank >= m_award[index].rankMin && rank <= m_award[index].rankMax )
            {
                curAward = m_award[index].rewards;
                if (index <= 0)
                {
                    return null;
                }
                else
                {
                    return m_award[index - 1].rewards;
                }
            }
        }

        curAward = null;
        return m_award[m_award.Length - 1].rewards;
    }

    public void Init( TextAsset _Txt )
    {
        MemoryStream stream = null;
        BinaryReader reader = null;
        try
        {
            // Little-endian layout: an Int16 band count, then for each band an Int32 minimum rank,
            // an Int32 maximum rank and six Int32 pairs of id and count, 56 bytes each.
            stream = new MemoryStream( _Txt.bytes );
            reader = new BinaryReader( stream );

            int length = reader.ReadInt16();

            m_award = new Rank_Award[length];

            for( int index = 0; index < length; index++ )
            {
                m_award[index] = new Rank_Award();
                m_award[index].rankMin = reader.ReadInt32();
                m_award[index].rankMax = reader.ReadInt32();
                m_award[index].rewards = new AwardItem[6];
                for (int i = 0; i < 6; i++)
                {
                    m_award[index].rewards[i] = new AwardItem();
                    m_award[index].rewards[i].id = reader.ReadInt32();
                    m_award[index].rewards[i].num = reader.ReadInt32();
                }
            }

            reader.Close();
            stream.Close();
            reader = null;
            stream = null;
        }
        catch( IOException )
        {
            // A short file lands here through EndOfStreamException, and m_award keeps the bands
            // read so far with null entries after them.
            Debug.Log( "Read Build bytesFiles ERROR" );
        }
    }
}
