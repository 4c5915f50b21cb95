/// <summary> a sound of a skill: played at time (seconds into the skill) once, or looped </summary>
public class SkillSound
{
    public string name;
    public float time;
    public bool loop;
    public bool over;
}
