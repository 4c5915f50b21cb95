// The first scene, as the Unity scene holds it: the GameProxy object with the objects its fields name, the UI roots,
// the main camera and the audio mounter. Built inactive and then switched on, so that GameProxy.Awake sees its fields.
using UnityEngine;

/// <summary>
/// Builds the first scene in code: a UI root with the version-check widgets, splash, version label
/// and a hidden panel; the main camera; an audio mounter; three more UI roots; and the GameProxy
/// object, whose fields are pointed at these objects. Root makes each top object inactive, so
/// components added to it do not wake while children are built and fields assigned. Build then
/// activates the roots, GameProxy's object last. Child copies the parent's layer, so a root's layer
/// must be set before its children are made.
/// </summary>
static class FirstScene
{
    public static void Build()
    {
        // The layer given here is copied by Child to every object created under this root.
        GameObject uiRoot = UIRootObject("UI Root", 5);
        VersionCheckUI versionCheck = Child(uiRoot, "VersionCheck").AddComponent<VersionCheckUI>();
        versionCheck.m_CheckText = Child(versionCheck.gameObject, "CheckText").AddComponent<UILabel>();
        versionCheck.m_RSprite = Child(versionCheck.gameObject, "RSprite").AddComponent<UISprite>();
        versionCheck.m_RSprite.spriteName = "loading";
        Child(Child(uiRoot, "Splash"), "Texture").AddComponent<UITexture>();
        Child(uiRoot, "Version").AddComponent<UILabel>();
        GameObject zhongGao = Child(uiRoot, "ZhongGao");
        // Set inactive now, so it stays hidden when uiRoot is switched on, since activating a
        // parent does not activate a child that is inactive itself.
        zhongGao.SetActive(false);

        GameObject camera = Root("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<Animator>().enabled = false;   // the city fly-around of the first guide (MainUI), off until played
        GameObject audioMounter = Root("AudioMounter");
        Child(audioMounter, "SceneMusic0").AddComponent<AudioSource>();
        // Each extra root gets its own layer and orthographic camera; they are switched on in this
        // array's order.
        GameObject[] others = { UIRootObject("UIRoot2", 13), UIRootObject("UIRoot3", 20), UIRootObject("UIRoot4", 21) };

        GameObject proxyObject = Root("GameProxy");
        GameProxy proxy = proxyObject.AddComponent<GameProxy>();
        proxy.m_VersionCheckUI = versionCheck;
        proxy.m_UIRoot = uiRoot.GetComponent<UIRoot>();
        // Find works because Splash and Version were made as direct children of uiRoot above; if
        // either name changed, Find would return null and .gameObject would throw.
        proxy.m_Splash = uiRoot.transform.Find("Splash").gameObject;
        proxy.m_Version = uiRoot.transform.Find("Version").gameObject;
        // Fire is created here bare, with no component.
        proxy.m_Fire = Child(uiRoot, "Fire");
        proxy.m_ZhongGao = zhongGao;
        proxy.m_ZhongGaoBG = Child(zhongGao, "BG").AddComponent<UISprite>();
        proxy.m_ZhongGaoLabel = Child(zhongGao, "Label");
        // The field holds the GameObject; the label component is added separately.
        proxy.m_ZhongGaoLabel.AddComponent<UILabel>();

        uiRoot.SetActive(true);
        camera.SetActive(true);
        foreach (GameObject other in others) other.SetActive(true);
        audioMounter.SetActive(true);
        // Last, so that when GameProxy wakes, its fields are set and every other root is already
        // active.
        proxyObject.SetActive(true);
    }

    /// <summary>
    /// Inactive from creation, so Awake of components added later waits until Build calls
    /// SetActive(true).
    /// </summary>
    static GameObject Root(string name)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// Children stay active themselves and wake along with their inactive root when it is switched
    /// on; the layer is copied once, at creation.
    /// </summary>
    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        go.layer = parent.layer;
        return go;
    }

    /// <summary>
    /// UI root with a child camera of orthographic size 1.
    /// </summary>
    static GameObject UIRootObject(string name, int layer)
    {
        GameObject root = Root(name);
        // Must come before Child, which copies this layer to the Camera child.
        root.layer = layer;
        root.AddComponent<UIRoot>();
        GameObject camera = Child(root, "Camera");
        Camera view = camera.AddComponent<Camera>();
        view.orthographic = true;
        view.orthographicSize = 1f;
        camera.AddComponent<UICamera>();
        return root;
    }
}
