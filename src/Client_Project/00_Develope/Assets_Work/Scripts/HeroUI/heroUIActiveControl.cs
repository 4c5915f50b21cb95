using UnityEngine;

/// <summary>
/// Drives the hero model on the hero screen: touch rotation, a cycle of touch actions, and idle
/// when no action clip is playing.
/// </summary>
public class heroUIActiveControl : MonoBehaviour {
	//请求动作，要与每个动作的命名相一致
	private string[] HeroAcitve = new string[]{"win","attack","random"};
    //当前旋转值
    private Vector3 m_CurRotate;

    public static int s_soundRand = -1;
	// Use this for initialization
	void Start () {
	   
	}
    /// <summary>
    /// 触摸后角色旋转
    /// </summary>
    /// <param name="m_Rotate"></param>
	public void ActiveRotateControl(float m_Rotate)
	{
		m_CurRotate = transform.eulerAngles;
		// Adds to the current yaw, so repeated touches keep turning the model.
		m_CurRotate.y += m_Rotate;
		transform.eulerAngles = m_CurRotate;
	}
    /// <summary>
    /// 触摸后播放动作
    /// </summary>
    /// <param name="_CurHeroIconID"></param>
	public void ActiveStart(int _CurHeroIconID)
	{

		// The index moves on before playing, so from 0 the first touch plays "attack". HeroUIData
		// holds the index, so the cycle goes on across heroes.
		GetCurActive();
        PlayActiveSound(_CurHeroIconID);
        this.transform.GetComponent<Animation>().Play(HeroAcitve[HeroUIData.m_CurActive]);
        // Plays once; Update then goes back to idle.
        this.transform.GetComponent<Animation>().wrapMode = WrapMode.Once;
    }
    /// <summary>
    /// 获取当前动作
    /// </summary>
	private void GetCurActive()
	{
		// Steps 0→1→2 and then wraps to 0.
		if (HeroUIData.m_CurActive < HeroAcitve.Length - 1)
		{
			HeroUIData.m_CurActive += 1;
		}
		else
		{
			HeroUIData.m_CurActive = 0;
		}
	}
	/// <summary>
	/// 触摸后播放声音
	/// </summary>
	/// <param name="m_CurHeroIconID"></param>
	private void PlayActiveSound(int m_CurHeroIconID)
	{
        // Returns early while a guide is running and does nothing else either way.
        if(GuideManager.CheckGuideRuning())
        {

            return;
        }
	}
    /// <summary>
    /// 动作播放时其它计算暂停
    /// </summary>
    /// <returns></returns>
	public bool	IsActiving()
	{
        // True while any of the three touch clips is playing.
        if (this.transform.GetComponent<Animation>().IsPlaying("win") 
            || this.transform.GetComponent<Animation>().IsPlaying("random") 
            || this.transform.GetComponent<Animation>().IsPlaying("attack"))
        {
            return true;
        }
        return false;
	}
    /// <summary>
    /// 动作播放控制，播放待机动画
    /// </summary>
	private void ActiveControl()
	{
        // Checked every frame, so idle loops again once no action clip is playing.
        if (!this.transform.GetComponent<Animation>().IsPlaying("win")
            && !this.transform.GetComponent<Animation>().IsPlaying("random")
            && !this.transform.GetComponent<Animation>().IsPlaying("attack"))
        {
            this.transform.GetComponent<Animation>().Play("idle");
            this.transform.GetComponent<Animation>().wrapMode = WrapMode.Loop;
        }
	}
    public void PlayRandom()
    {
        this.transform.GetComponent<Animation>().Play("random");
        this.transform.GetComponent<Animation>().wrapMode = WrapMode.Once;
    }
    public void PlayWin()
    {     
        this.transform.GetComponent<Animation>().Play("win");
        this.transform.GetComponent<Animation>().wrapMode = WrapMode.Once;
    }

	// Update is called once per frame
	void Update () {
		ActiveControl();
	}

}
