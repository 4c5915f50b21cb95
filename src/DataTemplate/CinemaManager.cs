/*
 * MonoBehaviour that loads a named cinema timeline through ResManager, parses it when the loader
 * calls back, and plays it once through AnimatorTimeline. Update polls two string fields to show a
 * cinema dialog (pausing playback) or to activate an effect child. Pause, resume and stop are
 * forwarded to AMTween. StopLoop also returns the linked battle to its saved pre-cinema state.
 * Loading again resets the played flag so the new timeline can play.
 */
using System;
using System.Linq;
using UnityEngine;

public class CinemaManager : MonoBehaviour
{
    public JSONTake m_pJsonTakes;

    public bool m_bPaused;

    public Battle m_pBattle;

    public CinemaType m_pType = CinemaType.CinemaTypeBattle;

    public string m_pUIDialog;

    public string m_pEffect;

    public int m_nUIType = -1;

    private bool m_bPlayed;

    /// <summary>
    /// The name is appended to the resource path, so "01" loads "Cinema/cinema01".
    /// </summary>
    public void LoadJasonTake(string name)
    {
        m_bPlayed = false;
        ResManager.Instance().LoadCinemaData("Cinema/cinema" + name, this);
    }

    public void NotifyJasonTakeLoad(TextAsset t)
    {
        m_pJsonTakes = AnimatorTimeline.ParseJSONString(t.ToString());
        // Plays automatically only if it has not played yet and no parent is disabled; otherwise
        // Play has to be called later.
        if (!m_bPlayed && !UtilTools.IsParentDisable(base.gameObject))
        {
            Play();
        }
    }

    private void Update()
    {
        // Count() counts the characters. The field is cleared after showing so the dialog opens
        // only once.
        if (m_pUIDialog != null && m_pUIDialog.Count() > 0)
        {
            PauseLoop();
            UIManager.Instance().ShowCinemaDialog(m_pUIDialog, this, null, true, 5f, false);
            m_pUIDialog = string.Empty;
        }
        // The name is cleared only once the child "effect/<name>" under the parent is found, so a
        // missing child is looked up again every frame.
        if (m_pEffect != null && m_pEffect.Count() > 0)
        {
            Transform effectTrans = base.transform.parent.FindChild("effect/" + m_pEffect);
            GameObject gameObject = (effectTrans != null) ? effectTrans.gameObject : null;
            if (gameObject != null)
            {
                gameObject.SetActive(value: true);
                m_pEffect = string.Empty;
            }
        }
    }

    public void Play()
    {
        if (!(m_pJsonTakes == null) && !m_bPlayed)
        {
            m_bPlayed = true;
            AnimatorTimeline.parseJSONTake(m_pJsonTakes);
        }
    }

    public void PauseLoop()
    {
        if (!(m_pJsonTakes == null))
        {
            m_bPaused = true;
            AMTween.Pause();
        }
    }

    public void ResumeLoop()
    {
        if (!(m_pJsonTakes == null))
        {
            AMTween.Resume();
            m_bPaused = false;
        }
    }

    public void StopLoop()
    {
        if (!(m_pJsonTakes == null))
        {
            m_pJsonTakes = null;
            m_bPaused = false;
            AMTween.Stop();
            if (m_pBattle != null)
            {
                m_pBattle.SetBattleState(m_pBattle.m_CinemaPreState);
            }
        }
    }

    /// <summary>
    /// Returns false when nothing is loaded or after StopLoop. Otherwise it returns true once
    /// AMTween reports no running tweens.
    /// </summary>
    public bool IsFinish()
    {
        if (m_pJsonTakes == null)
        {
            return false;
        }
        return AMTween.Count() == 0;
    }
}
