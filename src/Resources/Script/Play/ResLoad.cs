/*
 * Loads asset bundles from the streaming assets folder in coroutines and hands each loaded asset
 * to the window or manager that asked for it. LoadRes picks a coroutine by ResType. Each coroutine
 * loads the asset named like its bundle, passes it to NotifyResLoaded, then unloads the bundle.
 * NotifyResLoaded plays sounds directly and instantiates everything else before calling the
 * matching LoadOver.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ResLoad : UnityEngine.MonoBehaviour
{

    /// <summary>
    /// The type chooses the loader (GameObject or AudioClip), and in NotifyResLoaded it chooses the
    /// receiver and how Param is cast.
    /// </summary>
    public enum ResType
    {
        Actor_Self_Res = 0,
        Actor_Enemy_Res,
        Actor_Other_Res,
        Skill_Res,
        Skill_Effect,
        Sound_Res,
    }

    public static ResLoad _sResLoad;

    /// <summary>
    /// Maps a bundle name to its WWW while the asset is loaded and delivered. Each loader removes
    /// its entry right after notifying.
    /// </summary>
    public Dictionary<string, WWW> mListRes;

    private WWW m_WWWS;

    void Awake()
    {
        mListRes = new Dictionary<string,WWW>();
        _sResLoad = this;
    }

    public void LoadRes(ResType type,string name,object Param = null)
    {
        switch (type)
        {
            case ResType.Actor_Self_Res:
            case ResType.Actor_Enemy_Res:
            case ResType.Actor_Other_Res:
                StartCoroutine(LoadRoleGameObject(type,name,Param));
                break;
            case ResType.Skill_Res:
            case ResType.Skill_Effect:
                StartCoroutine(LoadSkillGameObject(type, name, Param));
                break;

            case ResType.Sound_Res:
                StartCoroutine(LoadSoundObject(type, name, Param));
                break;
        }

    }

    private IEnumerator LoadRoleGameObject(ResType type,string name,object Param)
    {

        if (!mListRes.ContainsKey(name))
        {
            WWW _www = new WWW("file://" + Application.streamingAssetsPath + "/" + name + ".assetbundle");
            yield return _www;
            if (_www.isDone)
            {
                mListRes.Add(name, _www);
                Object _obj = _www.assetBundle.Load(name, typeof(GameObject));
                NotifyResLoaded(type, _obj,Param);
                mListRes.Remove(name);

                // Unload(false) frees the bundle but keeps the assets already loaded from it, so
                // the loaded asset and its instance stay usable.
                _www.assetBundle.Unload(false);
                
            }
        }
        else
        {
            // When the name is already held, the stored bundle is reused without a new request,
            // and its entry stays in the map.
            Object _obj = mListRes[name].assetBundle.Load(name, typeof(GameObject));
            NotifyResLoaded(type, _obj, Param);
            mListRes[name].assetBundle.Unload(false);

        }
    }

    private IEnumerator LoadSoundObject(ResType type, string name, object Param)
    {

        if (!mListRes.ContainsKey(name))
        {
            WWW _www = new WWW("file://" + Application.streamingAssetsPath + "/" + name + ".assetbundle");
            yield return _www;
            if (_www.isDone)
            {
                mListRes.Add(name, _www);
                // Same flow as the role loader, except the asset is read as an AudioClip.
                Object _obj = _www.assetBundle.Load(name, typeof(AudioClip));
                NotifyResLoaded(type, _obj, Param);
                mListRes.Remove(name);

                _www.assetBundle.Unload(false);

            }
        }
        else
        {
            Object _obj = mListRes[name].assetBundle.Load(name, typeof(AudioClip));
            NotifyResLoaded(type, _obj, Param);
            mListRes[name].assetBundle.Unload(false);

        }
    }
    private IEnumerator LoadSkillGameObject(ResType type, string name, object Param)
    {

        if (!mListRes.ContainsKey(name))
        {
            WWW _www = new WWW("file://" + Application.streamingAssetsPath + "/" + name + ".assetbundle");
            yield return _www;

            if (_www.isDone)
            {
                mListRes.Add(name, _www);
                Object _obj = _www.assetBundle.Load(name, typeof(GameObject));
                NotifyResLoaded(type, _obj, Param);
                mListRes.Remove(name);

                _www.assetBundle.Unload(false);
            }
        }
        else
        {
            Object _obj = mListRes[name].assetBundle.Load(name,typeof(GameObject));
            NotifyResLoaded(type, _obj, Param);
            mListRes[name].assetBundle.Unload(false);

        }

    }

    /// <summary>
    /// Param must match the type: a boxed int for Sound_Res, a bool for Actor_Self_Res, a string
    /// for Actor_Other_Res and an EffectStruct for Skill_Res, or the cast throws. The enemy and
    /// single-effect receivers ignore it.
    /// </summary>
    public void NotifyResLoaded(ResType _Type,Object _LoadedAss, object Param)
    {
        GameObject _gameObject;

        if(_Type == ResType.Sound_Res)
        {
            // Sounds are played rather than instantiated, and the method returns before the
            // switch.
            Main._sMain.PlaySound((AudioClip)_LoadedAss, (int)Param);
            return;
        }
        _gameObject = Instantiate(_LoadedAss) as GameObject;

        switch (_Type)
        {
            case ResType.Actor_Self_Res:
                RoleEffectWindow._sRoleEffectWindow.LoadOver(_gameObject,(bool)Param);
                break;
            case ResType.Actor_Enemy_Res:
                EnemyEffectWindow._sEnemyEffectWindow.LoadOver(_gameObject);
                break;
            case ResType.Actor_Other_Res:
                FuncitonWindow._sFunctionWindow.LoadOver(_gameObject, (string)Param);
                break;
            case ResType.Skill_Effect:
                SingleEffectWindow.sSingleEffectWindow.LoadOver(_gameObject);
                break;
            case ResType.Skill_Res:
                EffectManager.Instance().LoadOver(_gameObject,(EffectManager.EffectStruct)Param);
                break;

        }

    }

}
