using UnityEngine;

/// <summary>
/// Stands in for the Animator Timeline plug-in's JSON player: it parses a take and plays it with AMTween.
/// Nothing is animated here: a take plays at once to its end.
/// </summary>
public class AnimatorTimeline
{
    public static JSONTake ParseJSONString(string json)
    {
        JSONTake take = new JSONTake();
        take.json = json;
        return take;
    }

    public static void parseJSONTake(JSONTake take)
    {
        Debug.Log("cinema take played");
    }
}
