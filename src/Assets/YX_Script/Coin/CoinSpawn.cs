/*
 * Drops coin prefabs where the mouse clicks and saves them per user in PlayerPrefs. A click over
 * this object's collider raycasts into the scene and spawns a coin under the "Coin" child. Each
 * Update checks CoinData: a save request writes every coin's local position and destroys the coin,
 * and a load request recreates the saved coins.
 */
using UnityEngine;


public class CoinSpawn : MonoBehaviour {
    private GameObject Coin;
    private GameObject CoinParent;
    private float CoinSpawnTimer = 0f;
    private float CoinTimer = 20;
	// Use this for initialization
	void Start () {
        Coin = Resources.Load("TuiJinBi/Coin") as GameObject;
        // All spawned and restored coins sit under this child, so saving and loading walk only its
        // children.
        CoinParent = transform.FindChild("Coin").gameObject;
	}
	
	// Update is called once per frame
    void Update()
    {
        if (CoinTimer <= 0f)
        {
            CoinTimer = 20f;
        }
        else
        {
            CoinTimer = CoinTimer - Time.deltaTime;
        }
        if (CoinData.Instance().IsSavePos == true)
        {
            byte[] buffer = new byte[CoinParent.transform.childCount * 12];
            // Keys are the user id plus "Count" or plus a number. Coin i uses i*3, i*3+1 and
            // i*3+2; for example, coin 2 stores x, y and z under 6, 7 and 8.
            PlayerPrefs.SetInt(JsonDataDeal.s_UserId + "Count", CoinParent.transform.childCount); 
            for (int i=0;i< CoinParent.transform.childCount;i++)
            {
                Transform m_transform = CoinParent.transform.GetChild(i);
                float PosX = m_transform.localPosition.x;
                float PosY = m_transform.localPosition.y;
                float PosZ = m_transform.localPosition.z;
                PlayerPrefs.SetFloat(JsonDataDeal.s_UserId + ((i * 3).ToString()), PosX);
                PlayerPrefs.SetFloat(JsonDataDeal.s_UserId + ((i * 3+1).ToString()), PosY);
                PlayerPrefs.SetFloat(JsonDataDeal.s_UserId + ((i * 3+2).ToString()), PosZ);
                // Destroy takes effect at the end of the frame, so childCount and GetChild(i) stay
                // stable while the loop runs.
                Destroy(m_transform.gameObject);
            }
            CoinData.Instance().IsSavePos = false;
        }
        if (CoinData.Instance().IsInitPos)
        {
            // GetInt yields 0 for a missing key, so with no save nothing is spawned.
            int count = PlayerPrefs.GetInt(JsonDataDeal.s_UserId + "Count");
            for (int j = 0; j < count ; j++)
            {
                GameObject NCoin = Instantiate(Coin) as GameObject;
                NCoin.transform.parent = CoinParent.transform;
                NCoin.transform.localPosition = new Vector3(PlayerPrefs.GetFloat(JsonDataDeal.s_UserId + ((j * 3).ToString())), PlayerPrefs.GetFloat(JsonDataDeal.s_UserId + ((j * 3 + 1).ToString())), PlayerPrefs.GetFloat(JsonDataDeal.s_UserId + ((j * 3 + 2).ToString())));
     

            }
            CoinData.Instance().IsInitPos = false;

        }
    }
    void OnMouseOver()
    {
        
        float x, y;
        x = Input.mousePosition.x;
        y = Input.mousePosition.y;
        Ray ray = Camera.main.ScreenPointToRay(new Vector3(x, y, 0));
        RaycastHit res;
        Physics.Raycast(ray, out res);

        // The cooldown only runs down on hover frames without a spawning click, so 0.5 s of hover
        // must pass between coins.
        if (Input.GetMouseButtonDown(0) && CoinSpawnTimer <= 0f)
        {
            GameObject _obj = Instantiate(Coin, res.point, Coin.transform.localRotation) as GameObject;
            _obj.transform.parent = CoinParent.transform;
            CoinSpawnTimer = 0.5f;
        }
        else
        {
            CoinSpawnTimer -= Time.deltaTime;
        }
    }


}
