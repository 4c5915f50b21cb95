/*
 * A lazily created singleton that holds the current target reward activity's data.
 * TargetRewardActivity writes it from message 1441 and reads it back to fill the page.
 */
using System.Collections.Generic;
using operate_active;

public class TargetRewardDatas
{
	private static TargetRewardDatas _instance;

	public int CurrentActiveID;

	public int CurrentTargetID;

	public string StartTime;

	public string EndTime;

	public ActiveShowItem TextDatas;

	public TargetInfoItem TargetInfoItem;

	public OperateActiveItem ActiveItem;

	public List<TargetCondItem> TargetCondItemDatasList = new List<TargetCondItem>();

	public static TargetRewardDatas Instance()
	{
		if (TargetRewardDatas._instance == null)
		{
			TargetRewardDatas._instance = new TargetRewardDatas();
		}
		return TargetRewardDatas._instance;
	}
}
