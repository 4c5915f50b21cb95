using UnityEngine;

// UtilTools' object helpers called on the object itself
public static class GameObjectExtend
{
    public static void InitGameObject(this GameObject _Obj)
    {
        UtilTools.InitGameObject(_Obj);
    }

    public static void SetLayer(this GameObject _Obj, int layer)
    {
        UtilTools.SetLayer(_Obj, layer);
    }
}
