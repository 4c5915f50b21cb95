/*
 * Keeps a static pool of at most 30 reusable Buffer objects: GetBuff pops one or creates one, and
 * ReleaseBuff clears two fields before storing it.
 */
using UnityEngine;

public class BuffPool
{
    static NList<Buffer> m_Pool = new NList<Buffer>();
    public static Buffer GetBuff()
    {
        if( m_Pool.size > 0 )
        {
            return m_Pool.Pop() ;
        }
        return new Buffer();
    }
	
	public static void ReleaseBuff( Buffer _buff )
	{
		if( m_Pool.size < 30 )
		{
			_buff.m_exAddNums = 0;
			_buff.m_exBuffTime = 0f;
			if(!m_Pool.Contains( _buff ))
			{
				m_Pool.Add( _buff );
			}
		}
	}
}
