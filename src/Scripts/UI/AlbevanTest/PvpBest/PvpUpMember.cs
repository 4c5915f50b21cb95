/*
 * One lineup position cell on the matching screen. Set shows a hero from a HeroSimpleInfoItem, or
 * an empty slot when given null. For the player's own side it also shows a lock or unlock sprite
 * on the Add child, based on whether PvpBestUIData.m_Lockeds holds the slot's position. Clicking a
 * filled own slot sends SendMemberUpMsg with cast id 0 for that position. Clicking an empty own
 * slot toggles its lock, and clicks on the other side do nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using scene;
using wargulch;
using pvp_group;
using user_login;
using chat;

public class PvpUpMember : MonoBehaviour
{
    public UILabel m_Level;
    public GameObject m_BG;
    public GameObject m_Star;
    public UISprite m_Icon;
    public UISprite m_Qulity;
    public Transform m_Add;
    public int m_castID;
    public int m_ID;

    public bool isMyMember = false;
    public int m_Pos;

    public void Set(common.HeroSimpleInfoItem _Info)
    {
        if (_Info == null)
        {
            // Clearing m_ID to 0 is what later makes a click toggle the lock instead of sending a
            // member update.
            m_ID = 0;
            m_castID = 0;
            m_Level.gameObject.SetActive(false);
            m_Star.gameObject.SetActive(false);
            m_Icon.gameObject.SetActive(false);
            // An empty own slot hides the quality frame and shows the Add marker. An empty
            // opponent slot shows a fixed placeholder icon with the quality 0 background instead.
            if (isMyMember)
            {
                m_Qulity.gameObject.SetActive(false);
                if (m_Add != null)
                {
                    m_Add.gameObject.SetActive(true);
                }
            }
            else
            {
                m_Qulity.gameObject.SetActive(true);
                m_Icon.gameObject.SetActive(true);
                m_Icon.spriteName = "999";
                m_Qulity.spriteName = UtilTools.GetHeadBGByQulity(0);
            }
        }
        else
        {
            m_castID = _Info.heroId;
            m_Level.gameObject.SetActive(true);
            m_Star.gameObject.SetActive(true);
            m_Icon.gameObject.SetActive(true);
            m_Qulity.gameObject.SetActive(true);
            if (m_Add != null)
            {
                m_Add.gameObject.SetActive(false);
            }
            m_ID = _Info.heroTid;
            m_Level.text = _Info.level.ToString();
            UtilTools.ResizeHeroStarNew(m_Star, _Info.star);
            // The icon comes from the actor table by heroTid, so GetActorData must return an entry
            // for every hero shown here.
            ActorData _ActorData = ActorDataManager.Instance().GetActorData(m_ID);
            m_Icon.spriteName = _ActorData.m_Icon.ToString();
            m_Qulity.spriteName = UtilTools.GetHeadBGByQulity(_Info.quality);
        }

        // Own slots read m_Add without a null check, so own cells need an "Add" child.
        if (isMyMember)
        {
            if (PvpBestUIData.Instance().m_Lockeds.Contains(m_Pos))
            {
                m_Add.GetComponent<UISprite>().spriteName = "lock";
            }
            else
            {
                m_Add.GetComponent<UISprite>().spriteName = "unLock";
            }
        }
    }

    void Awake()
    {
        m_Level = transform.FindChild("Sprite/Level").GetComponent<UILabel>();
        m_BG = transform.FindChild("BG").gameObject;
        m_Star = transform.FindChild("Stars").gameObject;
        m_Add = transform.FindChild("Add");
        m_Icon = transform.FindChild("Icon").GetComponent<UISprite>();
        m_Qulity = transform.FindChild("Quality").GetComponent<UISprite>();
        if (m_BG != null)
        {
            UIEventListener.Get(m_BG).onClick = OnClickBG;
        }
    }
    private void OnClickBG(GameObject _BG)
    {
        if (!isMyMember)
        {
            return;
        }
        // A filled slot sends cast id 0 for its position; an empty one flips its entry in
        // m_Lockeds and updates the sprite immediately, without sending anything.
        if (m_ID != 0)
        {
            PvpBestUIData.Instance().SendMemberUpMsg(0, m_Pos);
        }
        else
        {
            if (PvpBestUIData.Instance().m_Lockeds.Contains(m_Pos))
            {
                PvpBestUIData.Instance().m_Lockeds.Remove(m_Pos);
                m_Add.GetComponent<UISprite>().spriteName = "unLock";
            }
            else
            {

                PvpBestUIData.Instance().m_Lockeds.Add(m_Pos);
                m_Add.GetComponent<UISprite>().spriteName = "lock";
            }
        }

    }
}
