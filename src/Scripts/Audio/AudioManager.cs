/*
 * Plays effects, UI sounds and scene music through one shared instance, and Init must run first.
 * For an effect, a request looks in the object pool by name and plays a pooled object if one is
 * found; otherwise it asks ResManager for the clip, and the Notify callback builds a new
 * AudioSource object. Playing effect objects sit in m_audioList, and Update returns finished ones
 * to the pool, so it has to run every frame. Scene music uses a separate list of looping sources,
 * and their AudioHigh and AudioLow components cross-fade between tracks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AudioManager
{
	/// <summary>
	/// Finished effect objects, keyed by their GameObject name, which is the clip name.
	/// </summary>
	private ObjectCachePool m_audioCachePool = null;
	/// <summary>
	/// Effect objects that are playing; Update scans them and pools the ones that have stopped.
	/// </summary>
	private NList<GameObject> m_audioList = null;
	private Transform m_audioRoot = null;
	/// <summary>
	/// All UI sounds share this source. Each loaded clip is kept as a child object named after the
	/// clip, so PlayUIAudio finds it again by name.
	/// </summary>
	private AudioSource m_UIAudioSource = null;
    public static readonly string[] SC_RES_PATH = new string[]{
        "Sound/Fight", 
        "Sound/city",
    };

    /// <summary>
    /// Scene music sources; entry 0 is SceneMusic0 from Init, and in low-memory mode it is the only
    /// one used.
    /// </summary>
    private List<AudioSource> m_sceneAudioSource = new List<AudioSource>();
	
	static AudioManager _instance = null;

    public bool SoundOn = true;
    public bool MusicOn = true;
	public static AudioManager Instance()
	{
		if (_instance == null)
		{
			_instance = new AudioManager();
			if (_instance == null)
				Debug.LogError("Failed to create the instance of " + typeof(AudioManager) + " as singleton!");
		}
		return _instance;		
	}

    /// <summary>
    /// Resets the object to a stopped, non-looping, unparented source that does not play on awake,
    /// so callers must set loop or parent after this call.
    /// </summary>
    void AudioSourceInit(ref GameObject _object)
    {
        _object.SetActive(true);
        if (_object.audio != null)
        {
            _object.audio.playOnAwake = false;
            _object.transform.parent = null;
            _object.audio.loop = false;
            _object.audio.Stop();
        }
    }
    /// <summary>
    /// A skill request records its controller under its SkillSound while the clip loads, so
    /// NotifyAudioClip2Loaded can return the looping object to the right skill. A second request
    /// for the same sound before the load finishes overwrites the first controller.
    /// </summary>
    private ActorSkillControler m_SkillControler;
    private Dictionary<SkillSound, ActorSkillControler> m_PendingSkillControlers = new Dictionary<SkillSound, ActorSkillControler>();
    public AudioSource m_GuideSound;
    /**
     * 初始化函数
     * */
    public void Init()
    {
        // A stored 0, or a missing key, which reads as 0, means on.
        SoundOn   = PlayerPrefs.GetInt("Sound") == 0?true:false;
        MusicOn   = PlayerPrefs.GetInt("Music") == 0?true:false;
		m_audioCachePool = new ObjectCachePool();
		m_audioList = new NList<GameObject>();
		// The scene must contain "AudioMounter" with a child named "SceneMusic0".
		m_audioRoot = GameObject.Find("AudioMounter").transform;
		m_UIAudioSource = UIManager.Instance().GetUIRoot().GetComponent<AudioSource>();
		if (m_UIAudioSource == null)
		{
			m_UIAudioSource = UIManager.Instance().GetUIRoot().AddComponent<AudioSource>();
		}
        GameObject _defaultMusic = m_audioRoot.FindChild("SceneMusic0").gameObject;
        AudioSource m_source = _defaultMusic.GetComponent<AudioSource>();
        m_source.loop = true;
        m_sceneAudioSource.Add(m_source);
        // In normal mode, AudioHigh starts enabled but waits while there is no clip, so the first
        // track to be assigned fades in. In low-memory mode there are no fade components, and the
        // single source plays at full volume.
        if (!GameManager.s_LowMemory)
        {
            AudioLow m_Low = _defaultMusic.AddComponent<AudioLow>();
            AudioHigh m_High = _defaultMusic.AddComponent<AudioHigh>();
            m_Low.enabled = false;
            m_High.enabled = true;
        }
        else
        {
            m_source.volume = 1.0f;
        }

        if (MusicOn)
        {
            m_source.mute = false;
        }
        else
        {
            m_source.mute = true;
        }
    }
    public void SetMusic()
    {
        foreach (var item in m_sceneAudioSource)
        {
            if (item.clip != null)
            {
                if (MusicOn)
                {
                    item.mute = false;
                }
                else
                {
                    item.mute = true;
                }
            }
        }
    }
    /// <summary>
    /// In low-memory mode, the one source is returned and its clip gets replaced. Otherwise, the
    /// first source that has no clip or has stopped is reused and set to fade in; if none is free,
    /// "SceneMusic" + (count + 1) is created, so with two sources the new one is SceneMusic3. A new
    /// source has both fades disabled and plays at its default volume.
    /// </summary>
    public AudioSource GetEmptySourceAudio()
    {
        if (GameManager.s_LowMemory)
        {
            return m_sceneAudioSource[0] ;
        }
        int m_Index = m_sceneAudioSource.Count;
        foreach (var item in m_sceneAudioSource)
        {
            if (item.clip == null || !item.isPlaying)
            {
                item.GetComponent<AudioHigh>().enabled = true;
                item.GetComponent<AudioLow>().enabled = false;
                return item;
            }
        }
        GameObject m_NewSource = new GameObject("SceneMusic" + (m_Index + 1).ToString());
        m_NewSource.transform.parent = m_audioRoot;
        UtilTools.InitGameObject(m_NewSource);
        AudioSource m_source = m_NewSource.AddComponent<AudioSource>();
        AudioLow m_Low = m_NewSource.AddComponent<AudioLow>();
        AudioHigh m_High = m_NewSource.AddComponent<AudioHigh>();
        m_source.loop = true;
        m_sceneAudioSource.Add(m_source);

        m_Low.enabled = false;
        m_High.enabled = false;

        if (MusicOn)
        {
            m_source.mute = false;
        }
        else
        {
            m_source.mute = true;
        }

        return m_source;
    }
    /// <summary>
    /// With music off, sources stay muted whatever the argument.
    /// </summary>
    public void MuteSceneAudio(bool bMute)
    {
        if (!MusicOn)
        {
            bMute = true;
        }
        foreach (var item in m_sceneAudioSource)
        {
            if (item.clip != null)
            {
                item.mute = bMute;
            }
        }
    }
    /// <summary>
    /// Starts a fade-out on every other track that is not already fading out; AudioLow stops each
    /// one once it reaches 0.
    /// </summary>
    public void LowOtherSceneAudio(string _clipName)
    {
        foreach (var item in m_sceneAudioSource)
        {
            if (item.clip != null && item.clip.name != _clipName)
            {
                AudioLow _Low = item.GetComponent<AudioLow>();
                AudioHigh _High = item.GetComponent<AudioHigh>();
                if (_Low != null && _High != null)
                {
                    if (!_Low.enabled)
                    {
                        _Low.enabled = true;
                        _High.enabled = false;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Matching is by clip name, so a source that has stopped but still holds the clip is returned
    /// too.
    /// </summary>
    public AudioSource GetSceneAudioPlaying(string _clipName)
    {
        foreach (var item in m_sceneAudioSource)
        {
            if (item != null && item.clip != null && item.clip.name == _clipName)
            {
                return item;
            }
        }
        return null;
    }
    /// <summary>
    /// A pooled object plays again at once at the camera position. Otherwise the clip is loaded
    /// asynchronously and NotifyAudioClip2Loaded finishes the job. Looping objects go to the skill
    /// through SetLoopSound, so the skill can end them.
    /// </summary>
    public void PlayNormalSkillAudio(SkillSound sound, ActorSkillControler skill)
    {
        if (!SoundOn)
        {
            return;
        }

        GameObject _object = m_audioCachePool.GetCacheObject(sound.name);
        m_SkillControler = skill;
        if (_object == null)
        {
            m_PendingSkillControlers[sound] = skill;
            ResManager.Instance().LoadAudioClip2("Sound/SkillSound/" + sound.name, sound);
        }
        else
        {
            _object.active = true;
            AudioSourceInit(ref _object);
            _object.GetComponent<AudioSource>().loop = sound.loop;
            _object.transform.position = CameraManager.Instance().m_Camera.gameObject.transform.position;
            _object.GetComponent<AudioSource>().Play();
            if (sound.loop)
            {
                if (m_SkillControler != null)
                { 
                    m_SkillControler.SetLoopSound(_object);
                }
                m_SkillControler = null;
            }
            m_audioList.Add(_object);
        }
    }
    public void PlayGuideAudio(string _clipName)
    {

    }
    /// <summary>
    /// Loads with type 0, which NotifyAudioClipLoaded handles as an ordinary pooled effect.
    /// </summary>
    public void PlayNormalAudio(string _clipName)
    {
        if (!SoundOn)
        {
            return;
        }

        GameObject _object = m_audioCachePool.GetCacheObject(_clipName);
		if (_object == null)
		{
			LoadAudioClip("Sound/" + _clipName , 0);
		}
		else
		{
			_object.active = true;
            AudioSourceInit(ref _object);
			_object.GetComponent<AudioSource>().Play();
	        m_audioList.Add(_object);
		}
    }
	public void PlayCommonAudio(string _clipName)
	{
	}
    public void PlayCommonStarUpSound()
    {
    }
    public void PlayCommonRiChangeSound()
    {
    }
    public void PlayCommonFightSound()
    {
    }
    public void PlayCommonShopSound()
    {
    }
	public void PlayDieAudio(string _clipName)
	{
        if (!SoundOn)
        {
            return;
        }

        GameObject _object = m_audioCachePool.GetCacheObject(_clipName);
		if (_object == null)
		{
			LoadAudioClip("Sound/DeadSound/" + _clipName , 0);
		}
		else
		{
			_object.active = true;
			AudioSourceInit(ref _object);
			_object.GetComponent<AudioSource>().Play();
	        m_audioList.Add(_object);
		}
	}
    /// <summary>
    /// A track that is already assigned is kept up and the others fade out; if it has stopped, it
    /// restarts with a fade-in. Otherwise the clip is loaded with type 2.
    /// </summary>
    public void PlaySceneMusic(string _clipName)
    {
        if (!MusicOn)
        {
            return;
        }

        AudioSource m_source = GetSceneAudioPlaying(_clipName);
        if (m_source != null)
        {
            if (!GameManager.s_LowMemory)
            {
                m_source.GetComponent<AudioLow>().enabled = false;
                LowOtherSceneAudio(_clipName);
            }
            if (!m_source.isPlaying)
            {
                if (!GameManager.s_LowMemory)
                {
                    m_source.GetComponent<AudioHigh>().enabled = true;
                    m_source.GetComponent<AudioLow>().enabled = false;
                }
                m_source.Play();
            }
            return;
        }
        LoadAudioClip("Sound/" + _clipName, 2);
    }
    public void PlayUIAudioClose()
    {
        PlayUIAudio("Close");
    }
    public void PlayUIAudioBattleEnter()
    {
         PlayUIAudio("ClickBattle");
    }
    public void PlayUIAudioGetRewards()
    {
        PlayUIAudio("GainRewards");
    }
	/// <summary>
	/// Uses a cached child clip when there is one, or else loads it with type 1.
	/// </summary>
	public void PlayUIAudio(string _clipName = "ButtonOK")
	{
        if (!SoundOn)
        {
            return;
        }

        if (m_UIAudioSource == null)
		{
			return;
		}

		Transform childTrans = m_UIAudioSource.transform.Find(_clipName);
		if (childTrans != null)
		{
			m_UIAudioSource.clip = childTrans.gameObject.GetComponent<AudioSource>().clip;
			m_UIAudioSource.Play();
		}
		else
		{
		 	LoadAudioClip("Sound/" + _clipName , 1);
		}
	}

    /// <summary>
    /// The callback for LoadAudioClip2: it plays the clip at the camera position, tracks the object
    /// for pooling, and takes the pending controller for this sound.
    /// </summary>
    public void NotifyAudioClip2Loaded(AudioClip _audioClip, SkillSound _sound)
    {
        GameObject _object = new GameObject(_audioClip.name);
        _object.AddComponent<AudioSource>();
        _object.GetComponent<AudioSource>().clip = _audioClip;
		AudioSourceInit(ref _object);
        _object.GetComponent<AudioSource>().Play(); 
        m_audioList.Add(_object);
        _object.transform.position = CameraManager.Instance().m_Camera.gameObject.transform.position;
        ActorSkillControler _skill = null;
        if (m_PendingSkillControlers.TryGetValue(_sound, out _skill))
        {
            m_PendingSkillControlers.Remove(_sound);
        }
        m_SkillControler = _skill;
        if (_sound.loop)
        {
            if (m_SkillControler != null)
            { 
                m_SkillControler.SetLoopSound(_object);
            }
            m_SkillControler = null;
        }
    }
	/// <summary>
	/// _type is the value passed to LoadAudioClip. UI clip objects become children of the UI source
	/// and are never added to m_audioList, so they stay cached there rather than going to the pool.
	/// There is only one guide sound at a time, and the previous one is destroyed.
	/// </summary>
	public void NotifyAudioClipLoaded(AudioClip _audioClip , int _type)
	{
		if (_type == 1)				// UI音效
		{
			GameObject _object = new GameObject(_audioClip.name);
			_object.AddComponent<AudioSource>();
			_object.GetComponent<AudioSource>().clip = _audioClip;
			AudioSourceInit(ref _object);
			_object.transform.parent = m_UIAudioSource.transform;
			m_UIAudioSource.clip = _object.GetComponent<AudioSource>().clip;
			m_UIAudioSource.Play();
		}
        else if (_type == 2)        // 场景音乐
        {
            AudioSource m_source = GetEmptySourceAudio();
            m_source.clip = _audioClip;
            m_source.Play();
            if (!GameManager.s_LowMemory)
            {
                LowOtherSceneAudio(_audioClip.name);
            }
        }
        else if(_type == 5)//   导航音效
        {
            if (m_GuideSound != null)
            {
                m_GuideSound.Stop();
                UnityEngine.GameObject.DestroyImmediate(m_GuideSound.gameObject);
            }
            GameObject _object = new GameObject(_audioClip.name);
            m_GuideSound = _object.AddComponent<AudioSource>();
            m_GuideSound.clip = _audioClip;
            AudioSourceInit(ref _object);
            m_GuideSound.Play(); 
        }
		else					// 普通音效
		{
			GameObject _object = new GameObject(_audioClip.name);
			_object.AddComponent<AudioSource>();
			_object.GetComponent<AudioSource>().clip = _audioClip;
	        AudioSourceInit(ref _object);
	        _object.GetComponent<AudioSource>().Play();	
	        m_audioList.Add(_object);
		}
	}
	
	private void LoadAudioClip(string _audioClip , int _type)
	{
		ResManager.Instance().LoadAudioClip(_audioClip , _type);
	}
	
	/// <summary>
	/// Puts an object back into a neutral, inactive state under the audio root before it goes into
	/// the pool.
	/// </summary>
	private void ObjectCacheInit(ref GameObject obj)
	{
        if (obj != null)
        {
            obj.SetActive(false);
            obj.transform.parent = m_audioRoot;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.rotation = Quaternion.identity;
            obj.transform.localScale = Vector3.one;
        }
	}
    /// <summary>
    /// Looping effects with that clip name stop looping, so they finish their current pass and
    /// Update then pools them.
    /// </summary>
    public void RemoveAudio(string name)
    {
        GameObject _object = null;
        if (m_audioList != null && m_audioList.size > 0)
        {
            for (int i = 0; i < m_audioList.size; i++)
            {
                _object = m_audioList[i];
                AudioSource _source = _object.GetComponent<AudioSource>();
                if (_source.loop && _source.clip.name.Equals(name))
                {
                    _source.loop = false;
                }
            }
        }
    }
    /// <summary>
    /// Stopped objects are returned to the pool by the next Update.
    /// </summary>
    public void StopCachSound()
    {
        if (m_audioList != null && m_audioList.size > 0)
        {
            for (int i = 0; i < m_audioList.size; i++)
            {
                GameObject item = m_audioList[i];
                if (item.GetComponent<AudioSource>().isPlaying)
                {
                    item.GetComponent<AudioSource>().Stop();
                }
            }
        }

    }
	/// <summary>
	/// Finished objects are pooled under their object name and removed from the list, and then the
	/// pool's own Update runs.
	/// </summary>
	public void Update()
	{
		GameObject _object = null;
		if (m_audioList != null && m_audioList.size > 0)
		{
			for (int i = 0; i < m_audioList.size;i ++)
			{
				_object = m_audioList[i];
				if (!_object.GetComponent<AudioSource>().isPlaying)
				{
					ObjectCacheInit(ref _object);
					m_audioCachePool.AddCacheObject(_object.name,_object);
					m_audioList.RemoveAt(i);
				}
			}
		}

		if (m_audioCachePool != null)
		{
			m_audioCachePool.Update();
		}
	}
    /// <summary>
    /// Destroys every tracked effect object and empties the pool; scene music and UI sources are
    /// not touched.
    /// </summary>
    public void ReMoveAllSound()
    {
        if (m_audioList != null && m_audioList.size > 0)
        {
            for (int i = 0; i < m_audioList.size; i++)
            {
                GameObject obj = m_audioList[i];
                GameObject.DestroyImmediate(obj);
            }
            m_audioList.Release();
        }
        if (m_audioCachePool != null)
        {
            m_audioCachePool.Clear();
        }
    }
}
