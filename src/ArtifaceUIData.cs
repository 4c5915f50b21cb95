/*
 * Singleton state for the artifact screen: the selected artifact, the last list and condition
 * replies, and the icon, attribute and condition item components on screen. Each OnMessage handler
 * casts the message payload to its reply type. On status 1 it updates that state and calls
 * SetFlag; on any other status it shows the reply's info text as a red pop-up. Artifact ids are
 * matched against mCurSelect + 1.
 */
using UnityEngine;
using System.Collections.Generic;

public class ArtifaceUIData : Flagable
{
	private static ArtifaceUIData _instance=null;
	public int mCurSelect=0;
	public int mLastSelect=0;

	public ArtifaceButton mCurSelectButton=null;
	public artifact.C1021_ArtifactListRespMessage mArtifaceListData=null;
	public artifact.C1022_ArtifactCondRespMessage mArtifaceConditonData=null;
	public List<ArtifaceAttributeItem> mAttributeList = new List<ArtifaceAttributeItem>();
	public List<ArtifaceIconItem> mIconList = new List<ArtifaceIconItem>();
	public List<ArtifaceConditionItem> mConditionList = new List<ArtifaceConditionItem>();
	
	public static ArtifaceUIData Instance()
	{
		if ( _instance == null )
		{
			_instance = (ArtifaceUIData)System.Activator.CreateInstance( typeof (ArtifaceUIData) );
			if ( _instance == null )
			{
				Debug.LogError( "Failed to create the instance of " + typeof(ArtifaceUIData) +
				               " as singleton!" );
			}
		}
		return _instance;
	}
	/// <summary>
	/// On success it stores the whole condition reply and calls SetFlag(1,0).
	/// </summary>
	public void OnMessage1022(MessageObject Obj)
	{
		artifact.C1022_ArtifactCondRespMessage message = (artifact.C1022_ArtifactCondRespMessage)Obj.Obj;
		if(message.status == 1)
		{
			mArtifaceConditonData = message;
			SetFlag(1,0);
		}
		else
		{
			PopMsgData.Instance().ShowPopMsg(message.info,new Vector3(0,-0.5f,0),Color.red,null,1f,1f,false,0.2f,false);
		}
	}

	public void OnMessage1023(MessageObject Obj)
	{
		artifact.C1023_ArtifactUnlockRespMessage message = (artifact.C1023_ArtifactUnlockRespMessage)Obj.Obj;
		// Marks the first icon whose id equals mCurSelect + 1 as open. It then appends the
		// unlocked artifact to the stored list, so later lookups by id find it; this needs a list
		// reply already held in mArtifaceListData.
		if(message.status == 1)
		{
			for(int i = 0;i<Instance().mIconList.Count;i++)
			{
				if(Instance().mIconList[i].mID == (Instance().mCurSelect + 1))
				{
					Instance().mIconList[i].SetOpen();
					break;
				}
			}
			mArtifaceListData.artifactList.Add(message.artifact);
			SetFlag(1,0);
		}
		else
		{
			PopMsgData.Instance().ShowPopMsg(message.info,new Vector3(0,-0.5f,0),Color.red,null,1f,1f,false,0.2f,false);
		}
	}

	public void OnMessage1024(MessageObject Obj)
	{
		artifact.C1024_ArtifactTrainRespMessage message = (artifact.C1024_ArtifactTrainRespMessage)Obj.Obj;
		if(message.status == 1)
		{
			// For each returned attribute, the first on-screen attribute item of the same type
			// takes the new value; returned types with no matching item are ignored.
			for(int i = 0 ;i<message.attrList.Count;i++)
			{
				for(int j = 0 ;j<mAttributeList.Count;j++)
				{
					if(mAttributeList[j].mData.attrType == message.attrList[i].attriType)
					{
						mAttributeList[j].ChangeValue(message.attrList[i].attriValue);
						break;
					}
				}
			}
			SetFlag(4,0);
		}
		else
		{
			PopMsgData.Instance().ShowPopMsg(message.info,new Vector3(0,-0.5f,0),Color.red,null,1f,1f,false,0.2f,false);
		}
	}

	public void OnMessage1025(MessageObject Obj)
	{
		artifact.C1025_ArtifactOperateRespMessage message = (artifact.C1025_ArtifactOperateRespMessage)Obj.Obj;
		if(message.status == 1)
		{
			// Copies curValue for each attribute type present in both the stored artifact and the
			// reply; the selected artifact is expected to be in the stored list already.
			if(message.artifact!=null)
			{
				artifact.ArtifactItem _item = null;
				for(int i = 0;i<Instance().mArtifaceListData.artifactList.Count;i++)
				{
					if(Instance().mArtifaceListData.artifactList[i].artifactId == (Instance().mCurSelect + 1))
					{
						_item = Instance().mArtifaceListData.artifactList[i];
						break;
					}
				}
				for(int i = 0 ;i<_item.attrList.Count;i++)
				{
					for(int j = 0 ;j<message.artifact.attrList.Count;j++)
					{
						if(_item.attrList[i].attrType == message.artifact.attrList[j].attrType)
						{
							_item.attrList[i].curValue= message.artifact.attrList[j].curValue;
							break;
						}
					}
				}
			}
			// Two flags are set in order, 8 then 1, whether or not the reply carried an artifact.
			SetFlag(8,0);
			SetFlag(1,0);
		}
		else
		{
			PopMsgData.Instance().ShowPopMsg(message.info,new Vector3(0,-0.5f,0),Color.red,null,1f,1f,false,0.2f,false);
		}
	}
}
