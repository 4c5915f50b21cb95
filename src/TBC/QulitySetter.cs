/*
 * Keeps the game's graphics options in static fields, reads and writes them through PlayerPrefs,
 * and pushes them onto the main camera and the screen. GetSavedQulity must run before
 * InitQulitySet, because it sets s_HasSetQulity and may raise GameManager.s_LowMemory, and these
 * decide whether InitQulitySet uses stored values or SetDefaultQulity. ApplayQulitySet then
 * applies the current fields in turn: the bloom and color-grading components on CameraManager's
 * camera, the screen resolution, and the outline flag on ModeFlag. The SetLowphone presets change
 * fields and reapply at once, and the Save methods persist fields with booleans stored as 0 or 1.
 */
using UnityEngine;

public class QulitySetter
{
	public static int s_MemeryLevel;

	public static int s_QulityLevel = 1;

	public static int s_GraphicsLevel = 1;

	public static bool s_HasSetQulity = false;

	public static bool s_OpenBloom = true;

	/// <summary>
	/// 0 targets about 800x480, 1 about 960x640, and 2 the original screen size; see SetResolution.
	/// </summary>
	public static int s_ResolutionType = 2;

	public static bool s_RealShadow = true;

	public static bool s_UseOutLineShader = false;

	/// <summary>
	/// Read from the LowSet key; 1 or 3 mark the device as low memory, and 3 also selects the
	/// lowest resolution and turns off boss effects in SetDefaultQulity.
	/// </summary>
	public static int s_LowPhoneState = 0;

	public static bool s_startCheckPhone = false;

	public static bool s_LowCheckSuccess = false;

	public static int s_HighCount = 0;

	public static int s_PushState = 0;
	/// <summary>
	/// Low-memory devices drop to level 0 without bloom or real shadows at resolution type 1, and a
	/// LowSet state of 3 lowers resolution further to type 0. Only fields change here; nothing is
	/// applied.
	/// </summary>
	public static void SetDefaultQulity()
	{
		QulitySetter.s_QulityLevel = 1;
		QulitySetter.s_OpenBloom = true;
		QulitySetter.s_ResolutionType = 2;
		QulitySetter.s_RealShadow = true;
		QulitySetter.s_UseOutLineShader = false;
		if (GameManager.s_LowMemory)
		{
			QulitySetter.s_QulityLevel = 0;
			QulitySetter.s_OpenBloom = false;
			QulitySetter.s_RealShadow = false;
			QulitySetter.s_ResolutionType = 1;
		}
		if (QulitySetter.s_LowPhoneState == 3)
		{
			GameManager.s_BossEffect = false;
			QulitySetter.s_ResolutionType = 0;
		}
	}
	/// <summary>
	/// Milder low-end preset: level 1 with bloom and shadows off but boss effects on. The
	/// resolution type follows the current Screen.width, so a width of 1136 gives type 1 and 1920
	/// gives type 2.
	/// </summary>
	public static void SetLowphone()
	{
		GameManager.s_BossEffect = true;
		QulitySetter.s_QulityLevel = 1;
		QulitySetter.s_OpenBloom = false;
		QulitySetter.s_RealShadow = false;
		if (Screen.width < 1280)
		{
			QulitySetter.s_ResolutionType = 1;
		}
		else
		{
			QulitySetter.s_ResolutionType = 2;
		}
		QulitySetter.ApplayQulitySet(false);
	}
	/// <summary>
	/// Lowest preset, applied at once: level 0, bloom, shadows and boss effects off, resolution
	/// type 0.
	/// </summary>
	public static void SetLowphone2()
	{
		GameManager.s_BossEffect = false;
		QulitySetter.s_QulityLevel = 0;
		QulitySetter.s_OpenBloom = false;
		QulitySetter.s_RealShadow = false;
		QulitySetter.s_ResolutionType = 0;
		QulitySetter.ApplayQulitySet(false);
	}
	public static void SavePushState()
	{
		PlayerPrefs.SetInt("PushState", QulitySetter.s_PushState);
		PlayerPrefs.Save();
	}
	public static void GetSavedQulity()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install reads as state 0 with
		// no saved settings.
		QulitySetter.s_PushState = PlayerPrefs.GetInt("PushState");
		QulitySetter.s_LowPhoneState = PlayerPrefs.GetInt("LowSet");
		// Only states 1 and 3 set s_LowMemory; other values leave whatever GameManager already
		// holds.
		if (QulitySetter.s_LowPhoneState == 1)
		{
			GameManager.s_LowMemory = true;
		}
		else if (QulitySetter.s_LowPhoneState == 3)
		{
			GameManager.s_LowMemory = true;
		}
		// Qset is written as 1 only by SaveQulitySet.
		if (PlayerPrefs.GetInt("Qset") == 1)
		{
			QulitySetter.s_HasSetQulity = true;
		}
		else
		{
			QulitySetter.s_HasSetQulity = false;
		}
	}
	public static void InitQulitySet()
	{
		if (!QulitySetter.s_HasSetQulity)
		{
			QulitySetter.SetDefaultQulity();
		}
		else
		{
			// Booleans were saved as 0 or 1 by SaveQulitySet, so any value other than 1 reads as
			// false.
			QulitySetter.s_QulityLevel = PlayerPrefs.GetInt("QLevel");
			QulitySetter.s_OpenBloom = (PlayerPrefs.GetInt("Bloom") == 1);
			QulitySetter.s_ResolutionType = PlayerPrefs.GetInt("Resolution");
			QulitySetter.s_RealShadow = (PlayerPrefs.GetInt("Shadow") == 1);
			QulitySetter.s_UseOutLineShader = (PlayerPrefs.GetInt("OutLine") == 1);
		}
		// Whichever branch ran, the level ends at 0 before the settings are applied.
		QulitySetter.s_QulityLevel = 0;
		QulitySetter.ApplayQulitySet(true);
	}
	public static void ApplayQulitySet(bool isDefault = false)
	{
		// Bloom and color grading both read s_OpenBloom, so one flag controls both components.
		QulitySetter.SetBloom();
		// string.Empty selects the string overload, which clears LutTexture without loading a
		// palette.
		QulitySetter.SetAmplifyColor(string.Empty);
		QulitySetter.SetResolution();
		QulitySetter.SetOutLine();
	}
	public static void SetOutLine()
	{
		if (QulitySetter.s_UseOutLineShader)
		{
			ModeFlag.s_SetOutLineShader = true;
		}
		else
		{
			ModeFlag.s_SetOutLineShader = false;
		}
	}
	public static void SetResolution()
	{
		// Type 2 restores the size recorded in GameProxy. Types 1 and 0 shrink the screen so its
		// height or width reaches the target while keeping the aspect ratio, and they do nothing
		// unless the original is larger in both dimensions. Any other type leaves the screen
		// unchanged.
		if (QulitySetter.s_ResolutionType == 2)
		{
			Screen.SetResolution((int)GameProxy.s_OriScreenWidth, (int)GameProxy.s_OriScreenHeight, true);
		}
		else if (QulitySetter.s_ResolutionType == 1)
		{
			if (GameProxy.s_OriScreenWidth > 960f && GameProxy.s_OriScreenHeight > 640f)
			{
				float num = GameProxy.s_OriScreenWidth / 960f;
				float num2 = GameProxy.s_OriScreenHeight / 640f;
				// Dividing by the smaller ratio keeps the aspect: 1920x1080 gives ratios 2 and
				// 1.6875, so the width becomes 1920/1.6875 = 1137 at a height of 640.
				if (num > num2)
				{
					float num3 = GameProxy.s_OriScreenWidth / num2;
					Screen.SetResolution((int)num3, 640, true);
				}
				else
				{
					float num4 = GameProxy.s_OriScreenHeight / num;
					Screen.SetResolution(960, (int)num4, true);
				}
			}
		}
		else if (QulitySetter.s_ResolutionType == 0 && GameProxy.s_OriScreenWidth > 800f && GameProxy.s_OriScreenHeight > 480f)
		{
			// Same scheme against 800x480: 1920x1080 gives ratios 2.4 and 2.25, so the result is
			// 853x480.
			float num5 = GameProxy.s_OriScreenWidth / 800f;
			float num6 = GameProxy.s_OriScreenHeight / 480f;
			if (num5 > num6)
			{
				float num7 = GameProxy.s_OriScreenWidth / num6;
				Screen.SetResolution((int)num7, 480, true);
			}
			else
			{
				float num8 = GameProxy.s_OriScreenHeight / num5;
				Screen.SetResolution(800, (int)num8, true);
			}
		}
	}
	/// <summary>
	/// Maps the settings level to a Unity quality index (0 to 0, 1 to 1, 2 to 3, 3 to 4, -1 to 6);
	/// any other value keeps the previous s_GraphicsLevel. Levels 2 and 3 update the field but
	/// never switch Unity's quality, an unchanged index is skipped, and isDefault is passed as
	/// Unity's applyExpensiveChanges argument.
	/// </summary>
	public static void SetQulityLevel(bool isDefault)
	{
		if (QulitySetter.s_QulityLevel == 0)
		{
			QulitySetter.s_GraphicsLevel = 0;
		}
		else if (QulitySetter.s_QulityLevel == 1)
		{
			QulitySetter.s_GraphicsLevel = 1;
		}
		else if (QulitySetter.s_QulityLevel == 2)
		{
			QulitySetter.s_GraphicsLevel = 3;
		}
		else if (QulitySetter.s_QulityLevel == 3)
		{
			QulitySetter.s_GraphicsLevel = 4;
		}
		else if (QulitySetter.s_QulityLevel == -1)
		{
			QulitySetter.s_GraphicsLevel = 6;
		}
		if (QulitySetter.s_GraphicsLevel != QualitySettings.GetQualityLevel() && QulitySetter.s_QulityLevel != 2 && QulitySetter.s_QulityLevel != 3)
		{
			QualitySettings.SetQualityLevel(QulitySetter.s_GraphicsLevel, isDefault);
		}
	}
	public static void EndBoom()
	{
		MBloom component = CameraManager.Instance().m_Camera.gameObject.GetComponent<MBloom>();
		if (component != null)
		{
			component.enabled = false;
		}
	}
	public static void SetBloom()
	{
		// With bloom off and no component yet, nothing is added; otherwise the component is
		// created on demand and its enabled state follows s_OpenBloom.
		MBloom mBloom = CameraManager.Instance().m_Camera.gameObject.GetComponent<MBloom>();
		if (mBloom == null && !QulitySetter.s_OpenBloom)
		{
			return;
		}
		if (mBloom == null)
		{
			mBloom = CameraManager.Instance().m_Camera.gameObject.AddComponent<MBloom>();
		}
		if (mBloom != null)
		{
			mBloom.enabled = QulitySetter.s_OpenBloom;
		}
	}
	public static void EndAmplifyColor()
	{
		AmplifyColorComp component = CameraManager.Instance().m_Camera.gameObject.GetComponent<AmplifyColorComp>();
		if (component != null)
		{
			component.enabled = false;
		}
	}
	/// <summary>
	/// Same gating as SetBloom on the color-grading component, after which the lookup texture is
	/// set directly.
	/// </summary>
	public static void SetAmplifyColor(Texture2D pTexture)
	{
		AmplifyColorComp amplifyColorComp = CameraManager.Instance().m_Camera.gameObject.GetComponent<AmplifyColorComp>();
		if (amplifyColorComp == null && !QulitySetter.s_OpenBloom)
		{
			return;
		}
		if (amplifyColorComp == null)
		{
			amplifyColorComp = CameraManager.Instance().m_Camera.gameObject.AddComponent<AmplifyColorComp>();
		}
		if (amplifyColorComp != null)
		{
			amplifyColorComp.enabled = QulitySetter.s_OpenBloom;
			amplifyColorComp.LutTexture = pTexture;
		}
	}
	/// <summary>
	/// Same gating, but the lookup texture is cleared and, for a non-empty pUrl, ResManager is
	/// asked to load the level palette.
	/// </summary>
	public static void SetAmplifyColor(string pUrl = "")
	{
		AmplifyColorComp amplifyColorComp = CameraManager.Instance().m_Camera.gameObject.GetComponent<AmplifyColorComp>();
		if (amplifyColorComp == null && !QulitySetter.s_OpenBloom)
		{
			return;
		}
		if (amplifyColorComp == null)
		{
			amplifyColorComp = CameraManager.Instance().m_Camera.gameObject.AddComponent<AmplifyColorComp>();
		}
		if (amplifyColorComp != null)
		{
			amplifyColorComp.enabled = QulitySetter.s_OpenBloom;
			amplifyColorComp.LutTexture = null;
			if (pUrl != string.Empty)
			{
				ResManager.Instance().LoadLevelColorPal(pUrl);
			}
		}
	}
	/// <summary>
	/// Also writes Qset = 1, which makes the next InitQulitySet read these values instead of the
	/// defaults.
	/// </summary>
	public static void SaveQulitySet()
	{
		PlayerPrefs.SetInt("Qset", 1);
		PlayerPrefs.SetInt("QLevel", QulitySetter.s_QulityLevel);
		PlayerPrefs.SetInt("Bloom", (!QulitySetter.s_OpenBloom) ? 0 : 1);
		PlayerPrefs.SetInt("Resolution", QulitySetter.s_ResolutionType);
		PlayerPrefs.SetInt("Shadow", (!QulitySetter.s_RealShadow) ? 0 : 1);
		PlayerPrefs.SetInt("OutLine", (!QulitySetter.s_UseOutLineShader) ? 0 : 1);
		PlayerPrefs.Save();
	}
	public static void SaveBloom()
	{
		PlayerPrefs.SetInt("Bloom", (!QulitySetter.s_OpenBloom) ? 0 : 1);
		PlayerPrefs.Save();
	}
	public static void SaveOutLine()
	{
		PlayerPrefs.SetInt("OutLine", (!QulitySetter.s_UseOutLineShader) ? 0 : 1);
		PlayerPrefs.Save();
	}
}
