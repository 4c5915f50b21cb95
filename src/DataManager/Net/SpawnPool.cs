/*
 * Pools inactive GameObject copies of one template in a free list and a used list. Init clears the
 * free list and pre-creates copies. Get pops a free object, or instantiates one if none is free,
 * and records it as used. Add moves an object back to the free list and deactivates it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// object池
/// </summary>
public class SpawnPool  {
    UnityEngine.Object baseObject;
    NList<UnityEngine.GameObject> m_freeList = new NList<UnityEngine.GameObject>();
    NList<UnityEngine.GameObject> m_useList = new NList<UnityEngine.GameObject>();
    /// <summary>
    /// 初始化obj池
    /// </summary>
    /// <param name="_baseObject">对象</param>
    /// <param name="nInitSize">预设大小</param>
    public void Init(UnityEngine.Object _baseObject, int nInitSize) {
        // Only the free list is cleared, and objects already handed out stay in the used list.
        m_freeList.Clear();
        baseObject = _baseObject; 
        if (baseObject != null) {
            for (int i = 0; i < nInitSize; i++) {
                m_freeList.Add(CreateObject());
            }
        }
    }

    /// <summary>
    /// 添加到池中
    /// </summary>
    /// <param name="_Obj"></param>
    public void Add(UnityEngine.GameObject _Obj) {
        // Objects that never came from this pool are accepted too. The Contains check keeps an
        // object returned twice from appearing twice in the free list.
        m_useList.Remove(_Obj);
        if (!m_freeList.Contains(_Obj)) {
            m_freeList.Add(_Obj);
        }
        _Obj.SetActive(false);
    }

    /// <summary>
    /// 新建对象
    /// </summary>
    /// <returns></returns>
    public UnityEngine.GameObject CreateObject(){
        UnityEngine.GameObject _Obj = UnityEngine.GameObject.Instantiate(baseObject) as UnityEngine.GameObject;
        _Obj.SetActive(false);
        return _Obj;
    }

    /// <summary>
    /// 获得对象
    /// </summary>
    /// <returns></returns>
    public UnityEngine.GameObject Get() {
        UnityEngine.GameObject _Obj = null;
        // The returned object is still inactive, so the caller activates it. The result is null
        // when no object is free and no template is set.
        if (m_freeList.size > 0) {
            _Obj = m_freeList.Pop();
        } else if (baseObject != null) {
            _Obj = CreateObject();
        }
        if (_Obj != null && !m_useList.Contains(_Obj)) {
            m_useList.Add(_Obj);
        }
        return _Obj;
    }

    /// <summary>
    /// 释放资源
    /// </summary>
    public void Release() {
        m_freeList.Release();
        m_useList.Release();
    }

    /// <summary>
    /// 未使用数量
    /// </summary>
    /// <returns></returns>
    public int GetFreeCount() {
        return m_freeList.size;
    }

    /// <summary>
    /// 使用数量
    /// </summary>
    /// <returns></returns>
    public int GetUsedCount() {
        return m_useList.size;
    }

    /// <summary>
    /// 清楚未使用
    /// </summary>
    public int Clear() {
        int num = m_freeList.size;
        // Only free objects are destroyed. Used ones survive and stay in the used list.
        foreach (GameObject it in m_freeList) {
            UnityEngine.Object.DestroyImmediate(it);
        }
        m_freeList.Release();
        return num;
    }
}
