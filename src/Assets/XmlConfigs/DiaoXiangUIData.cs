/*
 * Holds the shared state of the statue screens as a lazily created singleton: the current
 * selections, the statue entries received from the server, and helpers that read them. Entries are
 * looked up by statueId, and each entry's enableList holds unlocked combinations as
 * "quality_title" strings. The 1032 and 1033 reply handlers replace the stored entry for the
 * returned statue and raise flag 16, which the UI items also raise on selection.
 * NotifyDiaoXiangModelLoaded places a loaded hero model in a numbered slot, tints it and stores it
 * in DiaoXiangGuanPanleUI.mHero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Math = System.Math;
using statue;

public class DiaoXiangUIData : Flagable
{
    // the DiaoXiangUIDataFlag bits SinglePanelUI checks
    public enum DiaoXiangFlag
    {
        UpTitle = DiaoXiangUIDataFlag.UpdateSinglePanel,
        UpJinJie = DiaoXiangUIDataFlag.UpdateSingleHero,
    }

    private static DiaoXiangUIData _instance;

    public List<DiaoXiangQuilityItem> mQuilityList;
    public DiaoXiangQuilityItem mCurSelectQuility;
    public DiaoXiangGuanData mCurSelectGuanData;
    public DiaoXiang mCurSelectDiaoXiang;

    /// <summary>
    /// Server statue entries; the reply handlers remove any entry with the same statueId before
    /// adding the new one.
    /// </summary>
    public List<StatueItem> mServerItemList = new List<StatueItem>();

    /// <summary>
    /// Index of the selected quality tier row, compared against DiaoXiangQuilityItem.mIndex.
    /// </summary>
    public int mCurSinglePanelListItem;

    public int mCurPage;

    public Texture[] mTexture = new Texture[5];

    public bool mUpdateMove = true;

    public static DiaoXiangUIData Instance()
    {
        if (_instance == null)
        {
            _instance = new DiaoXiangUIData();
            if (_instance == null)
            {
                UnityEngine.Debug.LogError("Failed to create the instance of "
                              + typeof(DiaoXiangUIData) + " as singleton!");
            }
        }
        return _instance;
    }


    /// <summary>
    /// Sums worth over all server entries; returns 0 when the list is empty.
    /// </summary>
    public int GetAllScore()
    {
        int Value = 0;
        for (int i = 0; i < mServerItemList.Count; i++)
        {
            Value += mServerItemList[i].worth;
        }
        return Value;
    }




    public Dictionary<int, int> GetAddValue()
    {
        // Only slots that are filled and have a server entry contribute, and mCurSelectGuanData
        // must already be set.
        List<StatueItem> list = new List<StatueItem>();
        for (int i = 0; i < mCurSelectGuanData.mDiaoXiangs.Length; i++)
        {
            if (mCurSelectGuanData.mDiaoXiangs[i] != null)
            {
                StatueItem item = GetStatuesItemByID(mCurSelectGuanData.mDiaoXiangs[i].mStatueId);
                if (item != null)
                {
                    list.Add(item);
                }
            }
        }

         Dictionary<int, int> dic =new Dictionary<int,int>();
        {
            DiaoXiangData Data;
            for (int i = 0; i < list.Count; i++)
            {

                Data = DiaoXiangDataManager.Instance().GetDiaoXiangData(list[i].curQuality,list[i].curTitle);
                // Adds up bonuses per property id by stepping over id and amount pairs, e.g.
                // entries [1,10,2,5] and [1,4] give {1:14, 2:5}.
                for (int j = 0; j < Data.mAddValue.Length; j += 2)
                {
                    if (dic.ContainsKey(Data.mAddValue[j]))
                    {
                        dic[Data.mAddValue[j]] += Data.mAddValue[j + 1];
                    }
                    else
                    {
                        dic.Add(Data.mAddValue[j], Data.mAddValue[j + 1]);
                    }
                }
            }

        }

        return dic;
    }


    public void NotifyDiaoXiangModelLoaded(GameObject heroobj, GameObject parent)
    {
        heroobj.transform.parent = parent.transform;
        heroobj.transform.localPosition = Vector3.zero;
        heroobj.transform.localEulerAngles = Vector3.zero;
        heroobj.transform.localScale = Vector3.one;
        heroobj.GetComponent<Animation>().enabled = false;

        SkinnedMeshRenderer tMesh = heroobj.GetComponentInChildren<SkinnedMeshRenderer>();
        Material[] materials = tMesh.materials;

        // The slot number is the last character of the parent name, e.g. a parent ending in "3"
        // uses mDiaoXiangs[2] and mHero[2]; only one digit is read, and a non-digit makes
        // int.Parse throw.
        int index = int.Parse(parent.name.Substring(parent.name.Length-1));

        StatueItem item = GetStatuesItemByID(mCurSelectGuanData.mDiaoXiangs[index -1].mStatueId);
        DiaoXiangQuality quiltyData = null;
        // Statues with a server entry are tinted by their current quality; others get the fixed
        // contrast and grey.
        if (item != null)
        {                       
            for (int i=0;i<materials.Length;i++)
            {
                materials[i].shader  = Shader.Find("War3/SiverTest2");
                quiltyData = DiaoXiangDataManager.Instance().GetDiaoXiangQuality(item.curQuality);
                materials[i].SetFloat("_Contrast", quiltyData.mContrast);
                materials[i].SetColor("_Color", quiltyData.mColor);
            }    
        }
        else
        {
            for (int i = 0; i < materials.Length; i++)
            {
                materials[i].shader = Shader.Find("War3/SiverTest2");
                materials[i].SetFloat("_Contrast", 1.45f);
                materials[i].SetColor("_Color", Color.grey);
            }
        }
        // The model goes on layer 17 here, while InfoPanelUI puts its model on layer 25.
        UtilTools.SetLayer(heroobj,17);
        heroobj.GetComponent<ModeFlag>().PlayAnim("idle", true);
        DiaoXiangGuanPanleUI.mHero[index - 1] = heroobj;
    }

    public bool StatuesIncludeID(int ID)
    {        
        StatueItem item = mServerItemList.Find(p => p.statueId == ID);
        return !(item == null);
    }

    public bool StatuesIncludeItem(int id,int quility,int title)
    {
        StatueItem item = GetStatuesItemByID(id);
        if (item == null)
        {
            return false;
        }
        // The lookup key matches the enableList format, e.g. quality 3 and title 2 give "3_2".
        string IDs = quility + "_" + title;
        List<string> list = item.enableList;
        
        string a = list.Find(p => p.Equals(IDs));
        if (a != null && a.Length > 0)
            return true;

        return false;
    }

    public int GetHaveCount(int quality)
    {
        // Counts within the currently selected statue only, so mCurSelectDiaoXiang must be set;
        // returns 0 when there is no server entry.
        StatueItem item = GetStatuesItemByID(mCurSelectDiaoXiang.mStatueId);
        if (item == null)
            return 0;

        string[] Arr = null;
        int count = 0;
        for (int i = 0; i < item.enableList.Count; i++)
        {
            // Only the quality part before the underscore is compared, e.g. "3_2" counts for
            // quality 3.
            Arr = item.enableList[i].Split('_');
            if (quality == int.Parse(Arr[0]))
            {
                count++;
            }
        }

        return count;
    }

    public StatueItem GetStatuesItemByID(int ID)
    {
        StatueItem item = mServerItemList.Find(p => p.statueId == ID);

        return item;
    }

    public void RemoveStatueItem(int ID)
    {
        for (int i=0;i<mServerItemList.Count;i++)
        {
            if (mServerItemList[i].statueId == ID)
            {
                mServerItemList.RemoveAt(i);
            }
        }
    }


    public void OnMessage1032(MessageObject Obj)
    {
        C1032_EnableStatueRespMessage resp = (C1032_EnableStatueRespMessage)Obj.Obj;

        // Status 1 marks success; on failure the server's info text is shown in red.
        if (resp.status == 1)//成功
        {
            statue.StatueItem si = resp.statue;
            // Replacing the entry rather than appending keeps lookups by statueId on the returned
            // copy.
            if (StatuesIncludeID(si.statueId))
            {
                RemoveStatueItem(si.statueId);
            }
            mServerItemList.Add(si);
            SetFlag(16, 0);
            PopMsgData.Instance().ShowPopMsg(TextIndex.GROWTHFUNDACTIVITY_649_0, new Vector3(0f, -0.5f, 0f), Color.green);
        }
        else
        {
            PopMsgData.Instance().ShowPopMsg(resp.info, new Vector3(0f, -0.5f, 0f),Color.red);
        }
    }


    public void OnMessage1033(MessageObject Obj)
    {
        C1033_UseStatueRespMessage resp = (C1033_UseStatueRespMessage)Obj.Obj;

        // Convert.ToInt32(true) is 1, so success is tested the same way as for 1032; unlike 1032,
        // no popup is shown on success.
        if (resp.status == Convert.ToInt32(true)) //成功
        {
            statue.StatueItem si = resp.statue;
            if (StatuesIncludeID(si.statueId))
            {
                RemoveStatueItem(si.statueId);
            }
            mServerItemList.Add(si);
            SetFlag(16, 0);
        }
        else
        {            
            PopMsgData.Instance().ShowPopMsg(resp.info, new Vector3(0f, -0.5f, 0f), Color.red);
        }
    }
}
