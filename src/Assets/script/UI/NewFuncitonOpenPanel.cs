/*
 * Plays an opening animation for a panel that shows one icon. Awake finds the child objects,
 * prepares a scale tween from zero to one, and wires a click on Mark to close the panel. Each time
 * the panel is enabled, it shows the sprite named by the static sIconName, restarts the tween, and
 * starts the effects 0.2 seconds later.
 */
using UnityEngine;

public class NewFuncitonOpenPanel : MonoBehaviour 
{
	private TweenScale mScale;
	
	private UISprite	mIcon;
	private GameObject  mMark;
	private GameObject  mSprite;
	
	private UIEffectQueue mEffect;
	
	public static string sIconName = string.Empty;
	
	void Awake()
	{
		mMark = transform.FindChild("Mark").gameObject;
		mSprite = transform.FindChild("Sprite").gameObject;
		
		UIEventListener.Get(mMark).onClick = ClosePanel;
		
		mEffect = transform.FindChild("ui_tubiaoguang").gameObject.AddComponent<UIEffectQueue>();
		mEffect.Init(mMark, 1);
		mEffect.gameObject.SetActive(false);
		
		mScale = gameObject.AddComponent<TweenScale>();
		mScale.from = Vector3.zero;
		mScale.to = Vector3.one;
		mScale.duration = 0.5f;
		// With ignoreTimeScale false, the 0.5 second tween follows Time.timeScale.
		mScale.ignoreTimeScale = false;
		
		gameObject.transform.localScale = Vector3.zero;
		
		mIcon = transform.FindChild("Icon").GetComponent<UISprite>();
	}
	
	void OnEnable()
	{
		// sIconName must be set before the panel is enabled, because it is read only here.
		mIcon.spriteName = sIconName;
		mIcon.MakePixelPerfect();
		
		mScale.enabled = true;
		mScale.ResetToBeginning();
		
		Invoke("OpenEffect", 0.2f);
	}
	
	/// <summary>
	/// Turning each child off and on again makes it run its enable-time behaviour again on every
	/// opening.
	/// </summary>
	void OpenEffect()
	{
		mMark.gameObject.SetActive(false);
		mMark.gameObject.SetActive(true);
		
		mSprite.gameObject.SetActive(false);
		mSprite.gameObject.SetActive(true);
		
		mIcon.gameObject.SetActive(false);
		mIcon.gameObject.SetActive(true);
		
		mEffect.gameObject.SetActive(true);
	}
	
	void ClosePanel( GameObject obj )
	{
		UIManager.Instance().CloseUI(GAMEUI.UI_NewFunctionPanel, false, false);
		mEffect.gameObject.SetActive(false);
	}
}
