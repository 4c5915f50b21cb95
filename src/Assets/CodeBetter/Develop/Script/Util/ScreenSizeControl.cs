/*
 * Picks the NGUI manualHeight for this UIRoot from the screen size and copies it to the objects
 * named UIRoot2, UIRoot3 and UIRoot4. Sizes that match no branch keep the height already set.
 */
using UnityEngine;

public class ScreenSizeControl : MonoBehaviour
{
	private UIRoot m_UIRoot;
	void Awake ()
	{
		m_UIRoot = this.gameObject.GetComponent<UIRoot>();
		// The aspect is compared exactly, e.g. 2048x1536 gives 1.3333334f and takes 730, while
		// 1280x720 matches no branch.
		float aspect = 1f * Screen.width / Screen.height;
		if (Screen.height==540) //16:9宽屏 //bbk2
		{
			m_UIRoot.manualHeight = 600;
		}
		else if (Screen.width==1920 && Screen.height==1600 || aspect == 1.2f || aspect == 0.8333333f)//8:10竖屏    //1.2非标准宽高比   0.8333333竖屏 ipad
		{
			m_UIRoot.manualHeight = 600;
		}
		else if (Screen.width==2048 && Screen.height==1536 || aspect == 1.3333334f || aspect == 0.75f)//5:4方屏   1024:768  //1.3333334非标准宽高比 0.75 竖屏 ipad mini
		{
			m_UIRoot.manualHeight = 730;
		}		
		else if (Screen.width == 1024 && Screen.height == 768)
		{
			m_UIRoot.manualHeight = 730;
		}
		GameObject.Find("UIRoot2").GetComponent<UIRoot>().manualHeight = m_UIRoot.manualHeight;
		GameObject.Find("UIRoot3").GetComponent<UIRoot>().manualHeight = m_UIRoot.manualHeight;
		GameObject.Find("UIRoot4").GetComponent<UIRoot>().manualHeight = m_UIRoot.manualHeight;
	}
	
   
}
