/*
 * Keeps a pool of up to six artifact icon objects for a wrap content list. On enable it reads the
 * artifact count and shows that many children, cloning child 0 to fill the pool when fewer than
 * six exist. It then passes the negated last index to the base Init. UpdateItem fills each index
 * below the count with an ArtifaceIconItem, attaching that component the first time.
 */
using UnityEngine;

public class ArtifaceListManager : UIWrapContent 
{
	int Count=0;
	GameObject mTemplet = null;
	int MaxSize =6;
	/// <summary>
	/// Shows the first InCount children and hides the rest, cloning child 0 up to MaxSize when
	/// fewer exist; items are spaced 75 units apart.
	/// </summary>
	public void InitGridItemGameObj(int InCount)
	{
		base.itemSize =75;

		if (base.transform.childCount == MaxSize )
		{
			for(int i = 0, imax = MaxSize ;i < imax; ++i)
			{
				if ( InCount <= i)
				{
					base.transform.GetChild(i).gameObject.SetActive( false );
				}
				else 
				{
					base.transform.GetChild(i).gameObject.SetActive( true );
				}
			}
		}
		else
		{
			// More children than needed: existing children are walked up to childCount, and those
			// below InCount are shown.
			if(base.transform.childCount > InCount)
			{
				for(int i = 0, imax = MaxSize;i < imax; ++i)
				{
					if(i>= base.transform.childCount)
						break;
					if(i >= InCount)
					{
						if(base.transform.GetChild(i) !=null)
							base.transform.GetChild(i).gameObject.SetActive( false );
					}
					else  
					{
						if(base.transform.GetChild(i) !=null)
						{
							if (InCount != 0)
							{
								base.transform.GetChild(i).gameObject.SetActive( true );
							}
							else 
							{
								base.transform.GetChild(i).gameObject.SetActive( false );
							}
						}
					}
				}
			}
			else
			{
				int StartIndex = base.transform.childCount;
				for(int i = 0;i<base.transform.childCount;i++)
				{
					if(base.transform.GetChild(i) !=null)
						base.transform.GetChild(i).gameObject.SetActive( true );
				}
				int CreateCount = MaxSize - base.transform.childCount;
				if(mTemplet == null)
				{
					mTemplet = base.transform.GetChild(0).gameObject;
				}
				for(int i = 0; i < CreateCount; i++)
				{
					GameObject t = Object.Instantiate(mTemplet,mTemplet.transform.position,mTemplet.transform.rotation) as GameObject;
					t.transform.parent = base.transform;
					t.transform.localPosition = Vector3.zero;
					t.transform.localEulerAngles = Vector3.zero;
					t.transform.localScale = Vector3.one;
					// Clone i becomes child StartIndex+i and stays visible only when that index is
					// below InCount; with 4 children and InCount 5, two clones are made, child 4
					// is shown and child 5 is hidden.
					if ( i+StartIndex+1 > InCount)
					{
						t.SetActive(false);
					}
				}
			}
		}
		// The last index is negated before the base call: InCount 4 passes -3, and InCount 0
		// passes 1.
		base.Init((InCount-1)*-1);
	}
	void OnEnable()
	{
		Count = ArtifaceDataManager.Instance().GetArtfaceCount();
		InitGridItemGameObj( Count );
	}
	protected override void UpdateItem(Transform item, int index ) 
	{
		// Indexes at or past Count are left untouched and keep whatever the object showed before.
		if(index < Count)
		{
			ArtifaceIconItem _com = item.gameObject.GetComponent<ArtifaceIconItem>();
			if(_com ==null)
			{
				_com = item.gameObject.AddComponent<ArtifaceIconItem>();
			}
			_com.Init(index);
		}
	}
}
