/*
 * On start, resets m_Timer and puts the TextIndex.GAMEVERSIONMANAGER_108_0 string into
 * m_CheckText.
 */
using UnityEngine;

public class VersionCheckUI : MonoBehaviour
{
	public UILabel	m_CheckText;
	public UISprite	m_RSprite;

	float m_Timer;

	Vector3 m_Rotate = Vector3.zero;
	void Start ()
	{
		m_Timer = 0;

		m_CheckText.text =  TextIndex.GAMEVERSIONMANAGER_108_0;

	}
}
