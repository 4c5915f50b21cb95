using UnityEngine;

// the battle camera's own moves while a skill plays, when the skill's effect file has camera data
public class BattleEffectCamera : MonoBehaviour
{
    public bool m_bEffect = false;
    public BattleEffectCameraType m_Type = BattleEffectCameraType.FOLLOW_ATTACKER;

    // true when the skill has camera moves to play
    public bool InitEffectCamera(ActorControler _attacker, ActorControler _defender, NList<ActorControler> _effectList)
    {
        EffectFileMessage data = null;
        if (_attacker != null && _attacker.m_SkillContext != null && _attacker.m_SkillContext.m_skill != null)
        {
            data = _attacker.m_SkillContext.m_skill.GetStepData();
        }
        m_Type = BattleEffectCameraType.FOLLOW_ATTACKER;
        m_bEffect = data != null && data.m_cameraData != null && data.m_cameraData.size > 0;
        return m_bEffect;
    }

    public void StopEffectCamera()
    {
        m_bEffect = false;
    }
}
