/*
 * Fills a collection panel from a LevelUpMessage. Awake finds the child labels and sprites once,
 * by exact name, and Init then writes the scaled output, the cap and the currency icon through
 * them, so Awake must run before Init.
 */
using UnityEngine;

public class BuildCollectionUI  : MonoBehaviour {
	UILabel mCount;
	UILabel mMaxCount;
	UILabel mTime;
	UILabel mLabel;
	UILabel mLabel2;
	
	UISprite mIcon;
	UISprite mIcon1;

	void Awake () {

		// GetComponentsInChildren includes this object's own transform but skips inactive
		// children, so a widget under an inactive child stays null; if two children share a name,
		// the last one found wins.
		Transform[] child = this.GetComponentsInChildren<Transform> ();
		for (int i = 0; i < child.Length; i++) {
			if(child[i].name.Equals("Icon")){
				mIcon = child[i].gameObject.GetComponent<UISprite>();
			}
			else if(child[i].name.Equals("Icon1")){
				mIcon1 = child[i].gameObject.GetComponent<UISprite>();
			}
			else if(child[i].name.Equals("Time")){
				mTime = child[i].gameObject.GetComponent<UILabel>();
			}
			else if(child[i].name.Equals("Count")){
				mCount = child[i].gameObject.GetComponent<UILabel>();
			}
			else if(child[i].name.Equals("MaxCount")){
				mMaxCount = child[i].gameObject.GetComponent<UILabel>();
			}
			else if(child[i].name.Equals("Label2")){
				mLabel2 = child[i].gameObject.GetComponent<UILabel>();
			}
			else if(child[i].name.Equals("Label")){
				mLabel = child[i].gameObject.GetComponent<UILabel>();
			}
		}
	}

	public void Init(LevelUpMessage message, bool levelUp = true, bool add = false)
	{
		// When levelUp is true, both captions keep the text already in the prefab; otherwise add
		// chooses between the two caption pairs.
		if (!levelUp) {
			if(!add) {
				mLabel.text = TextIndex.BUILDINFOUI_40_0;
				mLabel2.text = TextIndex.BUILDINFOUI_41_0;
			} else {
				mLabel.text = TextIndex.BUILDINFOUI_43_0;
				mLabel2.text = TextIndex.BUILDINFOUI_44_0;
			}
		}

		// Scales the per-collection output by 60 / time: with message.time 10, time is 6, so an
		// outputValueOneTime of 5 shows as 30; the cast to int drops any fraction.
		float time = 60 / message.time;
		mCount.text = (int)(message.outputValueOneTime * time) + "/" + TextIndex.SIGNUI_257_2; 
		mMaxCount.text =  message.outputMax + string.Empty;

		// Only the four currency output types set an icon; any other type leaves both sprites
		// showing whatever they showed before.
		switch(message.outputType){
		case (int)AttType.MONEY:
		case (int)AttType.RONGDIAN:
		case (int)AttType.JIFEN:
		case (int)AttType.FRIENDSHIP:
			string sprite = null;
			switch(message.outputType){
			case (int)AttType.MONEY:
				sprite = "money_3";
				break;
			case (int)AttType.RONGDIAN:
				sprite = "money_4";
				break;
			case (int)AttType.JIFEN:
				sprite = "money_5";
				break;
			case (int)AttType.FRIENDSHIP:
				sprite = "money_23";
				break;
			}
			if(sprite!=null){
				mIcon.spriteName = sprite;
				mIcon1.spriteName = sprite;
			}
			break;
		}
	}

}
