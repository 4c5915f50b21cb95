using UnityEngine;
using System.Collections.Generic;

//Class For Assetbundle content
//record Tittle And Content (include parent And children)
public class AssetBundleData : ScriptableObject
{
	/// <summary>
	/// Plain serializable lists so Unity can store them in the asset.
	/// </summary>
	public List<string> content = new List<string>();
	public List<string> tittle = new List<string>();
    public List<string> md5Value = new List<string>();
}
