/*
 * Looks up the ChatBlackListWindow child on Start and keeps it.
 */
using UnityEngine;

public class ChatBlackListUI : MonoBehaviour {

    private GameObject mChatBlackListWindow;

    void Start()
    {
        mChatBlackListWindow = transform.FindChild("ChatBlackListWindow").gameObject;
    }
}
