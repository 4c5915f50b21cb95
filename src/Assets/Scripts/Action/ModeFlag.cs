/*
 * Switches the shaders and colours of a character's skinned-mesh materials between display modes
 * (normal, hurt, TianShen, die, hiden, outline variants) and keeps a ground shadow in sync with
 * that mode. Awake snapshots the first skinned renderer's materials, their colours and shaders,
 * and looks up the shared static shaders once for all instances, so the Set*Shader and Reset*
 * methods can swap and later restore them. m_ShadeMode records the current mode, and most setters
 * skip work when already in the requested mode unless forced. Each frame, Update either shows the
 * simple m_Shadow object or re-bakes the skinned meshes into a flattened "BakeShadow" mesh,
 * depending on QulitySetter.s_RealShadow. The file also scales child particle, trail and Xffect
 * effects up and back down, and can spin the object about Y.
 */
using UnityEngine;

public class ModeFlag : MonoBehaviour {
    public Material[] m_Materials;
    public Shader[] m_Shaders;
    public Color[] m_Colors;
    public bool m_Rotate;
    public Mesh m_BakeMesh;
    public GameObject m_BakeRender;
    
    SkinnedMeshRenderer[] _render;
    public static Shader s_RimShader;
    public static Shader s_ShadowShader;
    public static Shader s_HidenShader;
    public static Shader S_DieShader;
    public static Shader S_TianShenShader;
    public static Shader	s_DifuseShader;
    public static Shader s_OutLineShader;
    public static Shader s_OutLineShader2;
    public static Shader s_OutLineShader3;
    public static Shader s_OutLineShader4;
    public static Shader s_OutLineShader5;
    public static Color BaiNiuColor = Color.white;
    public static bool s_SetOutLineShader = false;
    public void SetColor(Color _c)
    {  
        // Null until Awake finds a skinned renderer, so every material method bails out early on a
        // model without one.
        if (m_Materials == null)
            return;
        for (int i = 0; i < m_Materials.Length;i++ )
            if (m_Materials[i] != null)
                m_Materials[i].color = _c;
    }
    public static Shader s_RimLight2;
    public bool m_PlayAnim;
    public int m_SpecailMode;
    public  Mesh[] m_TmpMeshs = new Mesh[4];
    const int SHADE_NORMAL = 0;
    const int SHADE_HURT = 1;
    const int SHADE_TIANSHEN = 2;
    const int SHADE_DIE = 3;
    const int SHADE_HIDEN = 4;
    /// <summary>
    /// Holds one of the SHADE_* values; the shader setters read it to decide whether to act, and
    /// the outline methods read it to pick a matching shader variant.
    /// </summary>
    public int m_ShadeMode = SHADE_NORMAL;
    public float m_shadowZ = 0;
    public float m_roateY = 0;
    public bool bOutLine3 = false;
    /// <summary>
    /// Restores the colours captured in Awake, index for index, after SetColor or SetBaiNiuColor
    /// tinted the materials.
    /// </summary>
    public void ResetSetColor()
    {
        if (m_Materials == null)
            return;
        if (m_Colors == null || m_Colors.Length <= 0)
            return;

        for (int i = 0; i < m_Materials.Length; i++)
            if (m_Materials[i] != null)
                m_Materials[i].color = m_Colors[i];
    }
    /// <summary>
    /// BaiNiuColor is static, so the alpha written here (0.9 when bXuwu, otherwise 1.0) is shared
    /// by every ModeFlag and is also what later calls to this method start from.
    /// </summary>
    public void SetBaiNiuColor(bool bXuwu)
    {
        if(bXuwu)
        {
            BaiNiuColor.a = 0.9f;
        }
        else
        {
            BaiNiuColor.a = 1.0f;
        }      
        SetColor(ModeFlag.BaiNiuColor);
    }
    /// <summary>
    /// Undoes SetOutLineShader3 by forcing the shader of the current mode back on. Only the
    /// TianShen, hiden and normal modes are restored; in hurt or die mode the flag is cleared but
    /// the shaders are left as they are.
    /// </summary>
    public void ResetFromOutLine()
    {
        if (!bOutLine3)
            return;
        bOutLine3 = false;
        if (m_Materials == null)
            return;
        if (m_ShadeMode == SHADE_TIANSHEN)
            SetTianShenShader(true);
        if (m_ShadeMode == SHADE_HIDEN)
            SetHidenShader(true);
        if (m_ShadeMode == SHADE_NORMAL)
            ResetShader(true);
    }
    
    /// <summary>
    /// bforce lets callers reapply normal shaders even when the mode is already normal, which
    /// ResetFromOutLine needs because the outline shaders replaced them without changing
    /// m_ShadeMode.
    /// </summary>
    public void ResetShader(bool bforce = false)
    {
        if(m_Materials == null)
            return;
        if(!bforce && m_ShadeMode == SHADE_NORMAL)
        {
            return;
        }
        m_ShadeMode = SHADE_NORMAL;
        for (int i = 0; i < m_Materials.Length;i++ )
        {
            if (m_Materials[i] != null )
            {
                // With the global outline flag on, the normal look is the shared outline shader
                // rather than the per-slot shader saved in Awake.
                if (ModeFlag.s_SetOutLineShader && ModeFlag.s_OutLineShader != null )
                    m_Materials[i].shader = ModeFlag.s_OutLineShader;
                else
                    m_Materials[i].shader = m_Shaders[i];
            }
        }
       
        // Brings back whichever shadow was hidden or dimmed by the die or hiden modes, and puts
        // the baked shadow's alpha back to ShadowColor (0.4) after SetHidenShader lowered it.
        if (m_bShowBakeShadow)
        {
            if (m_BakeMesh != null)
            {
                m_BakeRender.SetActive(true);
                m_BakeRender.GetComponent<MeshRenderer>().material.SetColor("_Color", ShadowColor);            
            }    
        }
        else
        {
            m_Shadow.SetActive(true);
        }

    }
    public bool m_bShowBakeShadow = true;
    /// <summary>
    /// Turns off the baked shadow path for good; Update will then keep the plain m_Shadow object
    /// instead of baking meshes.
    /// </summary>
    public void HidenShadow()
    {
        m_bShowBakeShadow = false;
        m_Shadow.SetActive(true);
    }
    /// <summary>
    /// Leaves m_ShadeMode untouched, so a later ResetShader without bforce does nothing if the mode
    /// is still normal.
    /// </summary>
    public void SetOutLineShader2(float _Power = 0.08f)
    {
        if (m_Materials == null || ModeFlag.s_OutLineShader2 == null)
            return;
        for (int i = 0; i < m_Materials.Length; i++)
        {
            if (m_Materials[i] != null)
            {
                m_Materials[i].shader = ModeFlag.s_OutLineShader2;
                m_Materials[i].SetFloat("_Power", _Power);

            }
        }
    }
    /// <summary>
    /// Picks the outline variant that matches the current mode: 3 for normal, 4 for hiden, 5 for
    /// TianShen. In hurt or die mode the shader stays as it is, but _Power and _OutColor are still
    /// written. bOutLine3 lets ResetFromOutLine know there is something to undo.
    /// </summary>
    public void SetOutLineShader3(Color color, float _Power = 0.003f)
    {
        if (m_Materials == null || ModeFlag.s_OutLineShader3 == null)
            return;
        bOutLine3 = true;
        for (int i = 0; i < m_Materials.Length; i++)
        {
            if (m_Materials[i] != null)
            {
                if (this.m_ShadeMode == SHADE_NORMAL)
                    m_Materials[i].shader = ModeFlag.s_OutLineShader3;
                else if (this.m_ShadeMode == SHADE_HIDEN)
                    m_Materials[i].shader = ModeFlag.s_OutLineShader4;
                else if (this.m_ShadeMode == SHADE_TIANSHEN)
                    m_Materials[i].shader = ModeFlag.s_OutLineShader5;

                m_Materials[i].SetFloat("_Power", _Power);
                m_Materials[i].SetColor("_OutColor", color);

            }
        }
    }
    /// <summary>
    /// Also forces the material colour to white and, like the other outline setter, does not change
    /// m_ShadeMode.
    /// </summary>
    public void SetDifuseShader()
    {
        if (m_Materials == null )
            return;
        for (int i = 0; i < m_Materials.Length; i++)
        {
            if (m_Materials[i] != null)
            {

                m_Materials[i].shader = ModeFlag.s_DifuseShader;
                m_Materials[i].SetColor("_Color", Color.white);
            }
        }
    }
    /// <summary>
    /// Hurt is refused while already hurt or while in TianShen, so a hit cannot override the
    /// TianShen look; from die or hiden it still switches.
    /// </summary>
    public void SetRimShader()
    {
        if (m_Materials == null || m_ShadeMode == SHADE_HURT || m_ShadeMode == SHADE_TIANSHEN)
        {
            return;
        }
        m_ShadeMode = SHADE_HURT;
        for (int i = 0; i < m_Materials.Length; i++)
            if (m_Materials[i] != null)
                m_Materials[i].shader = ModeFlag.s_RimShader;
    }

    /// <summary>
    /// force is used by ResetFromOutLine to reapply this shader over an outline shader while the
    /// mode already says TianShen.
    /// </summary>
    public void SetTianShenShader(bool force = false)
    {
        if (m_Materials == null)
            return;
        if (!force && m_ShadeMode == SHADE_TIANSHEN)
        {
            return;
        }
        m_ShadeMode = SHADE_TIANSHEN;
        for (int i = 0; i < m_Materials.Length; i++)
            if (m_Materials[i] != null)
                m_Materials[i].shader = ModeFlag.S_TianShenShader;		
    }
    /// <summary>
    /// Dying also hides the active shadow, either the baked shadow object or m_Shadow; ResetShader
    /// turns it back on.
    /// </summary>
    public void SetDieShader()
    {
        if (m_Materials == null || m_ShadeMode == SHADE_DIE)
        {
            return;
        }
        m_ShadeMode = SHADE_DIE;
		
        for (int i = 0; i < m_Materials.Length;i++ )
            if (m_Materials[i] != null)
                m_Materials[i].shader = ModeFlag.S_DieShader; 


        if (m_bShowBakeShadow)
        {
            if (m_BakeMesh != null)
                m_BakeRender.SetActive(false);
        }
        else
            m_Shadow.SetActive(false);
    
    }
    /// <summary>
    /// In hiden mode the baked shadow stays visible but drops to ShadowColor2 (alpha 0.18), while
    /// the plain shadow object is hidden altogether.
    /// </summary>
    public void SetHidenShader(bool force = false)
    {
        if (m_Materials == null)
            return;
        if (!force && m_ShadeMode == SHADE_HIDEN)
        {
            return;
        }
        m_ShadeMode = SHADE_HIDEN;
        for (int i = 0; i < m_Materials.Length; i++)
            if (m_Materials[i] != null)
                m_Materials[i].shader = ModeFlag.s_HidenShader;

        if (m_bShowBakeShadow)
        {
            if (m_BakeMesh != null)      
                  m_BakeRender.GetComponent<MeshRenderer>().material.SetColor("_Color", ShadowColor2);

        }
        else
        {			
			m_Shadow.SetActive(false);
		}
    }
    public  GameObject m_AttackShowPoint;
    public  GameObject	m_Hud;
    public  GameObject m_Shadow;
    public  GameObject m_HandLeft;
    public  GameObject m_HandRight;
    public  GameObject m_Spine;
    public  GameObject m_Weapon;
    public  GameObject m_AttackPoint;
    public  GameObject m_AttackPoint2;
    public  GameObject m_DefensePoint;
    public  GameObject m_DefensePoint2;
    public  GameObject m_Head;
    public float m_ShadowOffset;
    

    /// <summary>
    /// Looks for skinned renderers on this object first and falls back to children, but only the
    /// first renderer's materials are managed. The colour and shader arrays are sized to that
    /// material list so Reset* can restore by index.
    /// </summary>
    public void Awake()
    {
        _render = gameObject.GetComponents<SkinnedMeshRenderer>();
        if (_render == null || _render.Length == 0)
            _render = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();		
        if (_render != null && _render.Length > 0 ) {
			m_Materials = _render[0].materials;
		}
        if (m_Materials != null)
        {
            m_Colors = new Color[m_Materials.Length];
            m_Shaders = new Shader[m_Materials.Length];
            for (int i = 0; i < m_Materials.Length; i++)
            {
                m_Colors[i] = m_Materials[i].color;
                m_Shaders[i] = m_Materials[i].shader;
            }
        }

        // Mode 3 writes the shader into both the live material and the saved slot, so ResetShader
        // returns to it rather than to the model's authored shader.
        if(m_SpecailMode == 3)
        {
            Shader _s = Shader.Find("War3/RimLighting");
            for (int i = 0; i < m_Materials.Length; i++)
                m_Shaders[i] = m_Materials[i].shader = _s;
        }

        // The static shaders are found once and reused by every instance; each lookup runs only
        // while its field is still null.
        if (ModeFlag.s_RimShader == null)            
            ModeFlag.s_RimShader = Shader.Find("War3/Rim");
        if(ModeFlag.s_ShadowShader == null)
            ModeFlag.s_ShadowShader = Shader.Find("War3/MShadow");
        if (ModeFlag.s_HidenShader == null)
            ModeFlag.s_HidenShader = Shader.Find("War3/Hiden");
		if(ModeFlag.S_DieShader == null)
			ModeFlag.S_DieShader = Shader.Find("War3/YinShenGray");
		if (ModeFlag.S_TianShenShader == null)
			ModeFlag.S_TianShenShader = Shader.Find("War3/SiverTest");
        if (ModeFlag.s_DifuseShader == null)
            ModeFlag.s_DifuseShader = Shader.Find("War3/SelfDiffuse");

        if (ModeFlag.s_OutLineShader == null)
            ModeFlag.s_OutLineShader = Shader.Find("War3/SelfOutLine");

        if (ModeFlag.s_OutLineShader2 == null)
            ModeFlag.s_OutLineShader2 = Shader.Find("War3/SelfOutLine2");

        if (ModeFlag.s_OutLineShader3 == null)
            ModeFlag.s_OutLineShader3 = Shader.Find("War3/SelfOutLine3");

        if (ModeFlag.s_OutLineShader4 == null)
            ModeFlag.s_OutLineShader4 = Shader.Find("War3/SelfOutLine4");
        if (ModeFlag.s_OutLineShader5 == null)
            ModeFlag.s_OutLineShader5 = Shader.Find("War3/SelfOutLine5");

        if (ModeFlag.s_RimLight2 == null)
            ModeFlag.s_RimLight2 = Shader.Find("War3/RimLighting2");

        // The global outline flag is applied at spawn too, matching what ResetShader treats as the
        // normal look.
        if (ModeFlag.s_SetOutLineShader && ModeFlag.s_OutLineShader != null)
        {
            for (int i = 0; i < m_Materials.Length; i++)
            {
                m_Materials[i].shader = ModeFlag.s_OutLineShader;
            }
        }
        if (m_PlayAnim)
            PlayAnim(_PlayAnimName);
    }
    /// <summary>
    /// Offsets are scaled by m_ShadeScale, e.g. m_ShadeScale 2 and m_shadowZ 0.5 give (0, -0.4, 1).
    /// </summary>
    public void SetShadowFlyPos()
    {
        if(m_BakeRender!=null)
        {
            m_BakeRender.transform.localPosition = new Vector3(0, -0.2f, m_shadowZ) * m_ShadeScale;
        }
        if (m_Shadow != null)
        {
            m_Shadow.transform.localPosition = new Vector3(0,  -0.2f, m_shadowZ) * m_ShadeScale;
        }
    }
    public void SetShadowFlyPos(float _y)
    {
        if (m_BakeRender != null)
        {
            m_BakeRender.transform.localPosition = new Vector3(0, _y, m_shadowZ) * m_ShadeScale;
        }
        if (m_Shadow != null)
        {
            m_Shadow.transform.localPosition = new Vector3(0, _y, m_shadowZ) * m_ShadeScale;
        }
    }
    /// <summary>
    /// Puts the shadows 0.002 above the parent's origin, scaled like the fly positions.
    /// </summary>
    public void BackToGroundPos()
    {
        if (m_BakeRender != null)
        {
            m_BakeRender.transform.localPosition =new Vector3(0,0.002f, m_shadowZ) * m_ShadeScale;
        }
        if (m_Shadow != null)
        {
            m_Shadow.transform.localPosition = new Vector3(0,  0.002f, m_shadowZ) * m_ShadeScale;
        }
    }
    /// <summary>
    /// Rotation runs before the shadow checks, so SetNoShadow does not stop the spin.
    /// </summary>
    private void Update()
    {
        UpdateRotate();
        if (noShadow)
            return;
        // Without real shadows the baked shadow is hidden and the plain m_Shadow object is kept
        // active every frame.
        if(!QulitySetter.s_RealShadow)
        {
            if (m_BakeMesh != null)
                m_BakeRender.SetActive(false);
            if (m_Shadow != null)
                m_Shadow.SetActive(true);
            return;
        }
        if (m_bShowBakeShadow)
        {
            if (m_Shadow)
                m_Shadow.SetActive(false);
            if (m_BakeMesh != null)
                m_BakeRender.SetActive(true);
            // On the first frame that needs it, a child "BakeShadow" object is built to receive
            // the baked mesh. It uses the static shadow shader and is flattened by m_Scale, whose
            // default z of 0.01 squashes the mesh.
            if (m_BakeMesh == null)
            {
                m_BakeMesh = new Mesh();
                m_BakeRender = new GameObject("BakeShadow");
                MeshFilter mf = m_BakeRender.AddComponent<MeshFilter>();
                MeshRenderer mr = m_BakeRender.AddComponent<MeshRenderer>();
                mr.material = new Material("BakeShadow");
                mr.material.color = ShadowColor;
                mf.mesh = m_BakeMesh;
                m_BakeRender.transform.parent = this.transform;
                m_BakeRender.transform.localPosition = new Vector3(0, 0, m_shadowZ) * m_ShadeScale;
                // This negates the m_Scale field itself, mirroring the shadow on x when m_Rotate
                // is set.
                if (m_Rotate)
                    m_Scale.x = -m_Scale.x;
                m_BakeRender.transform.localScale = m_Scale;
                m_BakeRender.transform.localRotation = _render[0].transform.localRotation;
                // Mode 1 flattens along y instead of z, replacing whatever m_Scale produced.
                if (m_SpecailMode == 1)
                    m_BakeRender.transform.localScale = new Vector3(1, 0.01f, 1);
                if (m_BakeRender.transform.parent != null)
                {
                    Transform parent = m_BakeRender.transform.parent;
                    // When the parent is scaled on both x and y, each axis whose parent scale has
                    // magnitude above 1 is divided by it. For example, parent (2, 2, 1) and scale
                    // (1, 1, 0.01) give (0.5, 0.5, 0.01), so the shadow ends at its intended world
                    // size. The result is also stored back into m_Scale.
                    if (parent.localScale.x != 1 && parent.localScale.y != 1)
                    {
                        m_Scale = m_BakeRender.transform.localScale;
                        if (Mathf.Abs(parent.localScale.x) > 1)
                            m_Scale.x = m_Scale.x * (1 / parent.localScale.x);
                        if (Mathf.Abs(parent.localScale.y) > 1)
                            m_Scale.y = m_Scale.y * (1 / parent.localScale.y);
                        if (Mathf.Abs(parent.localScale.z) > 1)
                            m_Scale.z = m_Scale.z * (1 / parent.localScale.z);
                        m_BakeRender.transform.localScale = m_Scale; 
                    }
                }

                mr.material.shader = ModeFlag.s_ShadowShader;
            }

            // The skinned pose is re-baked every frame so the shadow follows the animation; Clear
            // empties the previous frame's data first.
            if (_render != null && _render.Length > 0)
            {

                if (_render.Length == 1)
                {
                    m_BakeMesh.Clear();
                    _render[0].BakeMesh(m_BakeMesh);
                }
                else if (_render.Length > 1)
                {

                    m_BakeMesh.Clear();

                    // Each renderer bakes into its own reusable temp mesh, and the array grows to
                    // the renderer count when needed. Identity transforms mean every baked mesh is
                    // combined as it came out of BakeMesh, with no per-renderer offset.
                    CombineInstance[] combine = new CombineInstance[_render.Length];
                    if (m_TmpMeshs == null || m_TmpMeshs.Length < _render.Length)
                        System.Array.Resize(ref m_TmpMeshs, _render.Length);
                    int _c = 0;
                    foreach (SkinnedMeshRenderer mesh in _render)
                    {
                        if (m_TmpMeshs[_c] == null)
                        {
                            m_TmpMeshs[_c] = new Mesh();                            
                        }
                        mesh.BakeMesh(m_TmpMeshs[_c]);
						combine[_c].mesh = m_TmpMeshs[_c];
                        combine[_c].transform = Matrix4x4.identity;
                        _c++;
                    }
					m_BakeMesh.CombineMeshes(combine);
                }
            }
        }
    }
    public string _PlayAnimName = "idle";
    /// <summary>
    /// Uses the legacy Animation component; an unknown clip name returns without playing. With loop
    /// false the clip keeps whatever wrap mode it already had.
    /// </summary>
    public void PlayAnim(string animID, bool loop = true)
    {
        if (animation != null)
        {
            AnimationState state = animation[animID];
            if (state == null)
                return;
            if (loop)
                state.wrapMode = WrapMode.Loop;
            animation.Play(animID);
        }
    }

    

    #region 特效的缩放和复位
    
    /// <summary>
    /// Default shadow scale; the small z flattens the baked mesh.
    /// </summary>
    public Vector3 m_Scale = new Vector3(1, 1, 0.01f);
    public float	m_ShadeScale = 1.0f;
    public bool m_HasScaleInit;

    Xft.XffectComponent mEffectComponent;

    ParticleSystem[] ParticleSystemsystems;
    ParticleEmitter[] emitters;
    ParticleAnimator[] animators;
    TrailRenderer[] trails;//拖尾系统 刀光
    /// <summary>
    /// Divides out the scale recorded in m_EffectScale, e.g. after SetScale(2) every scaled value
    /// is multiplied by 0.5, and then records 1 again.
    /// </summary>
    public void ResetScale()
    {
        if (m_EffectScale != 1)
        {
            float _factor = 1 / m_EffectScale;
            ScaleShurikenSystems(_factor);
            ScaleLegacySystems(_factor);
            ScaleTrailRenderers(_factor);
            if (mEffectComponent)
            {
                mEffectComponent.Scale *= _factor;
                mEffectComponent.ResetPostion();
            }
            m_EffectScale = 1;
        }
    }
    Color ShadowColor = new Color(0,0,0,0.4f);
    Color ShadowColor2 = new Color(0, 0, 0, 0.18f);
    private bool noShadow;
    public float m_HudOffset = 80;
    public float m_HeadBuffOffset = 0.5f;
    public float m_EffectScale = 1f;
    /// <summary>
    /// Multiplies the current effect values by _scale rather than setting them from their
    /// originals, so it stacks with any earlier call that ResetScale has not undone. With
    /// modifyScaleValue false the change is not recorded and ResetScale will not reverse it. force
    /// reapplies even when _scale equals the recorded value.
    /// </summary>
    public void SetScale(float _scale , bool modifyScaleValue =true , bool force = false)
    {
        if (m_EffectScale == _scale && !force)
            return;
        if (modifyScaleValue)
        {
            m_EffectScale = _scale;
        }
        // Child effect components are gathered only on the first call; only the first Xffect
        // component found is scaled.
        if (!m_HasScaleInit)
        {
            ParticleSystemsystems = this.GetComponentsInChildren<ParticleSystem>();
            emitters = this.GetComponentsInChildren<ParticleEmitter>();
            animators = this.GetComponentsInChildren<ParticleAnimator>();
            trails = this.GetComponentsInChildren<TrailRenderer>();

            Xft.XffectComponent[] components = this.GetComponentsInChildren<Xft.XffectComponent>();
            if (components != null && components.Length > 0)
                mEffectComponent = components[0];

            m_HasScaleInit = true;

        }
        ScaleShurikenSystems(_scale);
        ScaleLegacySystems(_scale);
        ScaleTrailRenderers(_scale);
        if (mEffectComponent)
        {
            mEffectComponent.Scale *= _scale;
            mEffectComponent.ResetPostion();
        }

    }
    /// <summary>
    /// Scales start speed, start size and gravity together so the Shuriken effect keeps its
    /// proportions at the new size.
    /// </summary>
    private void ScaleShurikenSystems(float scaleFactor)
    {
        if (ParticleSystemsystems == null) { return; }
        ParticleSystem[] systems = ParticleSystemsystems;
        foreach (var system in systems)
        {
            system.startSpeed *= scaleFactor;
            system.startSize *= scaleFactor;
            system.gravityModifier *= scaleFactor;
        }
    }

    /// <summary>
    /// ParticleEmitter
    /// </summary>
    private void ScaleLegacySystems(float scaleFactor)
    {
        if (emitters == null) { return; }

        // Legacy emitters have their size range and all three velocities scaled; the matching
        // animators have their force and random force scaled.
        foreach (ParticleEmitter emitter in emitters)
        {
            emitter.minSize *= scaleFactor;
            emitter.maxSize *= scaleFactor;
            emitter.worldVelocity *= scaleFactor;
            emitter.localVelocity *= scaleFactor;
            emitter.rndVelocity *= scaleFactor;
        }

        foreach (ParticleAnimator animator in animators)
        {
            animator.force *= scaleFactor;
            animator.rndForce *= scaleFactor;
        }
    }

    /// <summary>
    /// 粒子拖尾
    /// </summary>
    private void ScaleTrailRenderers(float scaleFactor)
    {
        // Trails are looked up again on every call through this local array, rather than taken
        // from the cached trails field.
        TrailRenderer[] trails = this.GetComponentsInChildren<TrailRenderer>();
        if (trails == null)
        {
            return;
        }
        foreach (TrailRenderer trail in trails)
        {
            trail.startWidth *= scaleFactor;
            trail.endWidth *= scaleFactor;
        }
    }
    #endregion
    /// <summary>
    /// Nothing in this class clears noShadow, so Update skips all shadow handling from here on.
    /// </summary>
    public void SetNoShadow()
    {
        noShadow = true;
        if(m_Shadow!=null)
        {
            m_Shadow.SetActive(false);
        }
        if(m_BakeMesh!=null && m_BakeRender!=null)
        {
            m_BakeRender.SetActive(false);
        }    
    }
    
    public bool m_bRotate =false;
    public float m_Rtime = 0;
    /// <summary>
    /// Restarts the spin from angle 0.
    /// </summary>
    public void SetRotate()
    {
        m_bRotate = true;
        m_Rtime = 0;
    }
    Vector3 LocalAngle = Vector3.zero;
    /// <summary>
    /// m_Rtime wraps after 20 seconds and the angle goes from 0 to -360 over that span, one full
    /// turn every 20 s (5 s gives -90°). Only Y is set and x and z stay 0, so any other local
    /// rotation is overwritten each frame.
    /// </summary>
    public void UpdateRotate()
    {
        if(!m_bRotate)
            return;
        m_Rtime += Time.deltaTime;
        if (m_Rtime > 20)
            m_Rtime = 0;
        
        LocalAngle.y = Mathf.Lerp(0,-360, m_Rtime/20.0f);
        transform.localEulerAngles = LocalAngle;
    }
}
