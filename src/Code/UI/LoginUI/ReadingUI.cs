using UnityEngine;

public class ReadingUI : MonoBehaviour {
	

	GameObject ReadingSprite;
	private float time=0;
	
	// Use this for initialization
	void Start () {
		ReadingSprite=transform.Find("ReadingSprite").gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		// time grows 0.01 per frame, whatever the frame length, so it passes 0.1 after about a
		// dozen frames. From then on ShowEntry is called every frame.
		if(time>0.1f)
		{
			ReadingUIData.ShowEntry();
		}
		time+=0.01f;
		ReadingSprite.transform.Rotate(0,0,-10);
	}
}
