/*
 * A ScriptableObject asset that holds a list of shaders next to a list of strings.
 */
using System.Collections.Generic;
using UnityEngine;

public class AssetBundleShaderData : ScriptableObject
{
    public List<Shader> content = new List<Shader>();
    public List<string> tittle = new List<string>();
}
