/*
 * Hands out GameEffect shells, each with a child m_Mode named after the effect, and fills them
 * with prefab instances taken from EffectPool or loaded on demand. In-use shells sit in
 * s_curEffectList and released ones in s_FreeEffectList, so they are reused rather than rebuilt.
 * ReleaseEffect sends the attached instance back to EffectPool. Loads requested through ResManager
 * carry one of the Effect_* constants, which NotifyNCEffectLoaded uses to decide where the loaded
 * object goes. A batch preload runs PrepareTempEffectLoad, then LoadTempEffect, then
 * RealLoadAllTempEffect, which loads one path at a time.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Xft;

public class EffectManager
{
    private static EffectManager _instance;
    /// <summary>
    /// Lazily created on first call and shared by every caller after that.
    /// </summary>
    public static EffectManager Instance()
    {
        if(_instance == null)
        {
            _instance = Activator.CreateInstance<EffectManager>();
            if(_instance == null)
            {
                Debug.LogError("Failed to create the instance of " + typeof(EffectManager) + " as singleton!");
            }
        }
        return _instance;
    }

    // Common Expression.
    public static readonly int Effect_Attacker = 0;
    public static readonly int Effect_Defender = 1;
    public static readonly int Effect_Pool = 2;
    public static readonly int Effect_Battle_KAIQI = 3;
    public static readonly int Effect_Battle_SPEED = 4;

    public static readonly int Effect_Pool2 = 5;

    public static readonly int Effect_ShowBoss = 6;


    /// <summary>
    /// Number of preload paths still waiting for their Effect_Pool2 load; it also serves as the
    /// index one past the next path to load.
    /// </summary>
    public int m_PooEffectNeed;

    public NList<GameEffect> s_curEffectList = new NList<GameEffect>();            //正在使用的effect
    public NList<GameEffect> s_FreeEffectList = new NList<GameEffect>();           //空闲的Effect

    public NList<string> m_NeedToLoadList = new NList<string>();                   //所有需要加载的技能特效
    public static GameObject    s_EffectRoot;
    public static GameObject    s_RealEffectRoot;

    /// <summary>
    /// 释放所有特效，仅切换场景时调用
    /// </summary>
    public void ClearAll()
    {
        ReleaseAll();
        EffectPool.Clear();
    }

    //释放所有正在使用的effect
    public void ReleaseAll()
    {
        int vSize = s_curEffectList.size;
        for(int i = 0; i < vSize; i++)
        {
            GameEffect vEffect = s_curEffectList[i];
            // The effect held by TouchManager is neither released nor deactivated here, but the
            // list is still cleared below.
            if(vEffect != null && vEffect != TouchManager.sSelectGameEffect)
            {
                // False is passed because the whole list is cleared after the loop, so removing
                // entries one by one while indexing would be wasted work.
                ReleaseEffect(vEffect, false);
                vEffect.gameObject.SetActive(false);
            }
        }

        s_curEffectList.Clear();
    }

    //释放effect,前功尽弃
    public void ReleaseEffect(GameEffect effect, bool bRemoveFormList = true)
    {
        // Removal happens before the isReleased check, so an effect that is already released still
        // leaves the in-use list.
        if(bRemoveFormList)
        {
            s_curEffectList.Remove(effect);
        }

        // This guard stops a second call from pooling the same instance twice or adding the shell
        // to the free list again.
        if(effect.isReleased)
        {
            return;
        }

        effect.isReleased = true;
        GameObject go = null;
        //Auto 自动重置大小
        effect.transform.parent = null;
        effect.ResetScale();
        effect.m_Scale = 1;
        effect.transform.localScale = Vector3.one;
        //Real
        if(effect.m_Mode != null && effect.m_Mode.transform.childCount > 0 )
        {
            // Only the first child of m_Mode is treated as the attached effect instance.
            Transform t = effect.m_Mode.transform.GetChild(0);
            if(t != null)
            {
                go = t.gameObject;
            }
        }

        {
            if(go != null)
            {
                go.transform.parent = null;
                

                XffectComponent[] vXffects = go.GetComponentsInChildren<XffectComponent>();
                if(vXffects != null && vXffects.Length > 0)
                {
                    for(int j = 0; j < vXffects.Length; j++)
                    {
                        vXffects[j].Reset();
                        //因为Reset里面会将gameObject变成Inactive， 所以这边需要强行变回Active,否则下次使用的时候，从对象池里面拿出来会也没用，
                        //因为它的组件是Inactive的，必须等到变回Active后组件才会生效
                        vXffects[j].gameObject.SetActive(true);
                    }
                }
                
                // The instance is stored inactive, and the Get callers below reactivate it when
                // they attach it.
                go.SetActive(false);

                EffectPool.Put(go);
            }
        }

        if(s_EffectRoot == null)
        {
            s_EffectRoot = new GameObject("EffectRoot");
        }
        // Free shells are parked under a lazily created root, so they outlive their former
        // parents.
        effect.transform.parent = s_EffectRoot.transform;  //挂到对象池下面
        if(!s_FreeEffectList.Contains(effect))
        {
            s_FreeEffectList.Add(effect);
        }    
    }

    //------------------------------------------------------------- Effect Editor ----------------------------------

    public struct EffectStruct
    {
        public string rolename;
        public GameEffect e;
    }

    /// <summary>
    /// Receives a loaded object together with the EffectStruct that GetEffectEditor builds. The
    /// object is named after the effect so EffectPool files it under that key, and a pooled
    /// instance is then attached under the shell's m_Mode.
    /// </summary>
    public void LoadOver(GameObject obj, EffectStruct es)
    {
        if (obj != null)
        {
            obj.name = es.rolename;

            EffectPool.Put(obj);

            // Put created the pool for this name if needed, so this Get does not hit the
            // create-and-return-null path.
            GameObject m = EffectPool.Get(obj.name);
            if (m != null)
            {
                GameEffect effect = es.e;
                m.transform.parent = effect.m_Mode.transform;
                UtilTools.InitGameObject(m);
                m.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Editor variant: it prefers a streaming-assets bundle, loaded through ResLoad, and otherwise
    /// falls back to Resources.
    /// </summary>
    public GameEffect GetEffectEditor(string effectName, bool _NotFollow = false)
    {
        GameEffect effect = null;
        GameObject m;
        // A reused shell keeps its existing m_Mode, which is only renamed; a new shell gets a
        // fresh m_Mode child.
        if (s_FreeEffectList.size > 0)
        {
            effect = s_FreeEffectList.Pop();
            effect.gameObject.SetActive(true);
            effect.isReleased = false;
            effect.m_Mode.name = effectName;
        }
        else
        {
            effect = new GameObject("GameEffect").AddComponent<GameEffect>();
            m = new GameObject(effectName);
            m.transform.parent = effect.gameObject.transform;
            UtilTools.InitGameObject(m);
            effect.m_Mode = m;
        }

        // The first request for an unseen name always returns null, because EffectPool.Get creates
        // an empty pool in that case.
        m = EffectPool.Get(effectName);

        if (m == null)
        {
            string path = Application.streamingAssetsPath + "/" + effectName + ".assetbundle";

            if (Tools.CheckFileExists(path))
            {
                EffectStruct es = new EffectStruct();
                es.e = effect;
                es.rolename = effectName;

                // With the bundle path the shell comes back empty and is filled only when the load
                // completes.
                ResLoad._sResLoad.LoadRes(ResLoad.ResType.Skill_Res, effectName, es);
            }
            else
            {
                string path2 = "Effect/skill/" + effectName + "/" + effectName;
                UnityEngine.Object obj = Resources.Load(path2);
                if (obj != null)
                {
                    // Resources.Load is called a second time here; the first result is used only
                    // for the null check.
                    GameObject go = UnityEngine.Object.Instantiate(Resources.Load(path2)) as GameObject;
                    go.name = effectName;

                    EffectPool.Put(go);
                    m = EffectPool.Get(effectName);
                }
            }
        }

        if (m != null)
        {
            m.transform.parent = effect.m_Mode.transform;
            UtilTools.InitGameObject(m);
            m.gameObject.SetActive(true);
        }



        s_curEffectList.Add(effect);

        return effect;
    }

    /// <summary>
    /// Looks in skill or buff folders depending on _type. It requests a load through ResManager
    /// when the pool has nothing and then tries the pool again, so the shell may still be empty if
    /// that load has not finished.
    /// </summary>
    public GameEffect GetEffect2(string effectName, bool isAddWait = false, GameEffectType _type = GameEffectType.Skill)
    {
        GameEffect effect = null;
        GameObject m;
        if (s_FreeEffectList.size > 0)
        {
            effect = s_FreeEffectList.Pop();
            effect.gameObject.SetActive(true);
            effect.isReleased = false;
            effect.m_Mode.name = effectName;
        }
        else
        {
            effect = new GameObject("GameEffect").AddComponent<GameEffect>();
            m = new GameObject(effectName);
            m.transform.parent = effect.gameObject.transform;
            UtilTools.InitGameObject(m);
            effect.m_Mode = m;
        }

        m = EffectPool.Get(effectName);


		if(m == null)
        {
            string path = _type == GameEffectType.Skill ? "Effect/skill/" + effectName + "/" + effectName : "Effect/buff/" + effectName + "/" + effectName;
            ResManager.Instance().LoadNcEffect(path, Effect_Pool);
            m = EffectPool.Get(effectName);
		}

        if(m != null)
        {
            m.transform.parent = effect.m_Mode.transform;
            UtilTools.InitGameObject(m);
            m.gameObject.SetActive(true);
        }



        s_curEffectList.Add(effect);

        return effect;
    }

    public void PrepareTempEffectLoad()
    {
        m_NeedToLoadList.Clear();
        m_PooEffectNeed = 0;
    }

    //添加一个要临时加载的技能。操作过程是
    // 1.调用PrepareTempEffectLoad()
    // 2.调用LoadTempEffect()，有多少技能需要加载，就调用多少次。粗略估计，一般一次战斗不超过4个不同的技能
    // 3.isNoEffectToLoad() 判断有没有技能需要加载
    // 4.假如有技能需要加载， 要把loading界面加载进来，
    // 5.开始加载调用RealLoadAllTempEffect()
    public void LoadTempEffect(string effectName, GameEffectType _type = GameEffectType.Skill)
    {
        // Skill effect "14" is left out of batch preloading.
        if (_type == GameEffectType.Skill && effectName == "14")  //特效"14"不预先加载
        {
            return;
        }

        // Only free pooled copies count, so a name whose copies are all in use is queued again.
        if(EffectPool.GetEffectCount(effectName) > 0) // 已经缓存了，不需要加载
        {
            return;
        }

        // Full resource paths are queued, not bare names, and duplicates are skipped.
        string path = _type == GameEffectType.Skill ?  "Effect/skill/" + effectName + "/" + effectName: "Effect/buff/" + effectName + "/" + effectName;
        if(! m_NeedToLoadList.Contains(path))
        {
            m_NeedToLoadList.Add(path);
        }
    }

    public bool isNoEffectToLoad()
    {
        return m_NeedToLoadList.size <= 0;
    }

    public void RealLoadAllTempEffect()
    {
        if(m_NeedToLoadList.size <= 0)  //全部加载了，不需要加载
        {
            return;
        }

        // For example, with paths A, B and C queued, C (index 2) loads first; each Effect_Pool2
        // callback lowers the count and loads B, then A, and when the count reaches 0 the loading
        // step is reported.
        m_PooEffectNeed = m_NeedToLoadList.size;
        ResManager.Instance().LoadNcEffect(m_NeedToLoadList[m_PooEffectNeed - 1], Effect_Pool2);

    }
    //------------------------------------------------------------------------------------------------------------

    public GameEffect GetEffect(string effectName)
    {
        // Looks in Effect/NCEffect. On a pool miss the shell is returned empty, and the
        // Effect_Pool branch of NotifyNCEffectLoaded attaches the instance once it arrives.
        GameEffect effect = null;
        GameObject m;
        if (s_FreeEffectList.size > 0)
        {
            effect = s_FreeEffectList.Pop();
            effect.gameObject.SetActive(true);
            effect.isReleased = false;
            effect.m_Mode.name = effectName;
        }
        else
        {
            effect = new GameObject("GameEffect").AddComponent<GameEffect>();
            m = new GameObject(effectName);
            m.transform.parent = effect.gameObject.transform;
            UtilTools.InitGameObject(m);
            effect.m_Mode = m;
        }
                                                     
        m = EffectPool.Get(effectName);

        if(m == null)
        {
            string path = "Effect/NCEffect/" + effectName;
            ResManager.Instance().LoadNcEffect(path, Effect_Pool);
        }
        else
        {
            m.transform.parent = effect.m_Mode.transform;
            // Uses InitGameObjectPS, unlike the other getters.
            UtilTools.InitGameObjectPS(m);
            m.gameObject.SetActive(true);
        }
        s_curEffectList.Add(effect);
        return effect;
    }

    public void NotifyNCEffectLoaded(GameObject effect, int param)
    {
        // This test is not part of the else-if chain below; an Attacker value matches none of
        // those branches.
        if (param == Effect_Attacker)
        {
            effect.transform.parent = BattleManager.Instance().m_AttackerEffect.transform;
            UtilTools.InitGameObject(effect);
        }

        if(param == Effect_ShowBoss)
        {
            effect.transform.parent = BattleManager.Instance().m_ShowBossEffect.transform;
            UtilTools.InitGameObject(effect);
        }
        else if(param == Effect_Defender)
        {
            effect.transform.parent = BattleManager.Instance().m_DefenderEffect.transform;
            UtilTools.InitGameObject(effect);
        }
        else if(param == Effect_Pool)
        {
            int  vSize =  s_curEffectList.size;
            bool vHaveGameEffect = false;
            for (int i = 0;  i < vSize;  i++)
            {
                GameEffect vGameEffect = s_curEffectList[i];
                if (vGameEffect == null)
                {
                    continue;
                }
                if (vGameEffect.m_Mode == null)
                {
                    continue;
                }
                // An empty m_Mode with a matching name marks a shell that is still waiting for
                // this effect; only the first such shell in the in-use list is filled.
                if(vGameEffect.m_Mode.transform.childCount == 0 && vGameEffect.m_Mode.name == effect.name)
                {
                    effect.transform.parent = vGameEffect.m_Mode.transform;
                    vGameEffect.SetEffectComponent();
                    UtilTools.InitGameObject(effect);
                    vHaveGameEffect = true;
                    break;
                }                
            }
            // If no shell is waiting, for example because it was released before the load
            // finished, the object is kept in the pool for later requests.
            if (! vHaveGameEffect)
            {
                EffectPool.Put(effect);
            }
        }
        else if(param == Effect_Pool2)  //加载resource.load
        {
            // A null result still advances the queue, so one missing asset cannot stall the batch.
            if(null != effect)
            {
                EffectPool.Put(effect);
            }
            
            m_PooEffectNeed--;
            m_NeedToLoadList.Pop();

            //加载结束了
            if(m_PooEffectNeed <= 0)
            {
                LoadingUIData.Instance().NotifyLoadingStep();
                m_NeedToLoadList.Clear();
            }
            else  //继续加载
            {
                ResManager.Instance().LoadNcEffect(m_NeedToLoadList[m_PooEffectNeed - 1], Effect_Pool2);
            }

         }
    }

}
