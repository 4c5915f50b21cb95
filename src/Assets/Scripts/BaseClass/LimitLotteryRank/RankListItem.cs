/*
 * Fills one rank-list row from a LimitDrawPointRank entry, caching its three labels on first use
 * so SetInfo works whenever it is first called.
 */
using UnityEngine;
using operate_active;

internal class RankListItem : MonoBehaviour
{
	
	private bool 		IsInit;
	
	private UILabel mUserName;
	
	private UILabel mScore;
	
	private UILabel mRank;
	
	void Init ()
	{	
		if(!IsInit)
		{
			mUserName 		= transform.FindChild("Name").GetComponent<UILabel>();
			mScore 			= transform.FindChild("Score").GetComponent<UILabel>();
			// The rank label sits on the row object itself, not on a child.
			mRank 				= transform.GetComponent<UILabel>();
		
			IsInit = true;			
		}		
	}
	
	public void SetInfo(operate_active.LimitDrawPointRank nData)
	{
		Init();
		
		mUserName.text		= nData.roleName;
		mRank.text 			= nData.rank.ToString();
		mScore.text 			= nData.point.ToString();
	}
}
