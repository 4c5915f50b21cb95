/*
 * Shows one row per helper name from the speed record of SociatyHeroTrainUIData in an NGUI wrap
 * list. OnEnable reads the helper count and passes it to InitGridItemGameObj. That method shows or
 * hides the existing children, or clones the first child until enough rows exist, and then calls
 * Init. UpdateItem fills each row's Label with a helper name followed by TextIndex.HelpSpeed.
 */
using System;
using System.Linq;
using UnityEngine;
public class HeroSpeedLogManager : UIWrapContent
{
	int Count;
	GameObject mTemplet;
	protected int MaxSize = 7;
	public void InitGridItemGameObj(int InCount)
	{
		itemSize = 40;
		// With exactly MaxSize children, row i stays visible only when i < InCount. For example,
		// InCount 3 leaves children 0-2 on and 3-6 off.
		if(this.transform.childCount == MaxSize)
		{
			for(int i = 0,max = MaxSize;i<max;i++){
				if(InCount <= i)
				{
					this.transform.GetChild(i).gameObject.SetActive(false);
				}
				else
				{
					this.transform.GetChild(i).gameObject.SetActive(true);
				}	
			}
		}else if(this.transform.childCount >= InCount)
		{
			for(int i = 0,max = MaxSize;i<max;i++){
				if(i >= this.transform.childCount)
					break;
				if(i >= InCount)
				{
					if(this.transform.GetChild(i) != null)
					{
						this.transform.GetChild(i).gameObject.SetActive(false);
					}
				}else{
					if(this.transform.GetChild(i) != null)
					{
						if( InCount != 0)
							this.transform.GetChild(i).gameObject.SetActive(true);
						else
						{
							this.transform.GetChild(i).gameObject.SetActive(false);
						}
					}
				}
			}
		}else{
			for(int i = 0;i<this.transform.childCount;i++){
				if(this.transform.GetChild(i) != null)
				{
					this.transform.GetChild(i).gameObject.SetActive(true);
				}
			}
			// Clones are copied from child 0, so at least one child must already exist. For
			// example, 4 children and InCount 6 give 2 clones, each reset to the parent's local
			// origin with unit scale.
			int Num = InCount - this.transform.childCount;
			if(mTemplet == null)
			{
				mTemplet = this.transform.GetChild(0).gameObject;
			}
			for(int i = 0;i<Num;i++)
			{
				GameObject Obj = GameObject.Instantiate(mTemplet,mTemplet.transform.position,mTemplet.transform.rotation) as GameObject;
				Obj.transform.parent = this.transform; 
				Obj.transform.localPosition = Vector3.zero; 
				Obj.transform.localEulerAngles = Vector3.zero; 
				Obj.transform.localScale = Vector3.one;
			}
		}
		this.Init(InCount - 1);
	}

	void OnEnable()
	{
		Count = SociatyHeroTrainUIData.Instance().mDataSpeed.helperName.Count;
		InitGridItemGameObj(Count);
	}

	protected override void UpdateItem(Transform item, int index)
	{
		// A row whose index is past the end of the name list keeps its old text.
		if(SociatyHeroTrainUIData.Instance().mDataSpeed.helperName.Count > 0 && index < SociatyHeroTrainUIData.Instance().mDataSpeed.helperName.Count)
		{
			UILabel mLabel = item.transform.FindChild("Label").GetComponent<UILabel>();
			mLabel.text = SociatyHeroTrainUIData.Instance().mDataSpeed.helperName[index] + TextIndex.HelpSpeed;
		}
	}
}
