/*
 * Loads a named bundle through a coroutine on the game manager and passes its main asset, or null
 * on a load error, to the stored callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public delegate void FromStreamingLoadOver(UnityEngine.Object Obj);

public class ResLoadFormStreamingItem
{
    private FromStreamingLoadOver Func = null;
		public bool LoadOver = false;
		public ResLoadFormStreamingItem()
		{

		}

		public void StartLoad(string name, FromStreamingLoadOver func)
		{
			LoadOver = false;
			Func = func;
			GameManager.Instance().StartCoroutine(RealLoadFormStreamingAssets(name));
		}

		IEnumerator RealLoadFormStreamingAssets(string name)
		{
			// The caller passes the name without an extension, because the .unity3d suffix is
			// added here.
			string path = ResManager.GetResourcesNewPath() + name + ".unity3d";
			WWW www = new WWW(path);
			yield return www;

			if (www.isDone)
			{
				if (www.error != null && www.error.Length > 0)
				{
                    LoadOver = true;
					www.Dispose();
					Func(null);
				}
				else
				{
					UnityEngine.Object _LoadedAss = www.assetBundle.mainAsset;
					Func(_LoadedAss);
                    // Unload(false) frees the bundle data but keeps alive the asset already handed
                    // to the callback.
                    www.assetBundle.Unload(false);
                    LoadOver = true;
				}
			}
		}
}
