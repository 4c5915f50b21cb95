using UnityEngine;

public class HeroUIActiveOnly : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ActiveStart()
    {
        // Starts the idle clip and makes the clips loop.
        transform.GetComponent<Animation>().Play("idle");
        transform.GetComponent<Animation>().wrapMode = WrapMode.Loop;
    }
}
