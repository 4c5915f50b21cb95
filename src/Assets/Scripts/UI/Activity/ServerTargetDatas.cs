/// <summary>
/// Holds plain data records for activity timing and identity, which have public fields and no
/// logic, plus a lazily created shared styler that recolours NGUI labels. Each styling method sets
/// a shadow effect with a black shadow at 65/255 alpha. It then applies either a vertical
/// two-colour gradient or a single flat colour.
/// </summary>
public class TimeDate
{
    public string startDateAbs;
    public string endDateAbs;
    public int startDateRel;
    public int endDateRel;
}
public class ServerTargetDatas    //从反序列化的数据中得到的数据
{
    public int activityID;               // activity表的ID
    public string activityName;           //  ID对应的活动名字
    public string activityDesc;
}

public class ActivityFontColor     //活动字体颜色
{
    private static ActivityFontColor _instance;
    public static ActivityFontColor Instance()
    {
        // Created on the first call and reused afterwards; the class holds no fields besides the
        // instance, so every caller gets identical styling.
        if (_instance == null)
        {
            _instance = new ActivityFontColor();
        }
        return _instance;
    }
    /// <summary>
    /// 白色字体
    /// </summary>
    public void WriteNormalEffect(UILabel lable)
    {
        // The gradient runs from pure white at the top to 194/255 grey at the bottom.
        lable.applyGradient = true;
        lable.gradientTop = new UnityEngine.Color(1, 1, 1);
        lable.gradientBottom = new UnityEngine.Color(194/255f, 194/255f, 194/255f);
        lable.effectStyle = UILabel.Effect.Shadow;
        lable.effectColor = new UnityEngine.Color(0, 0, 0,65/255f);
        lable.color = new UnityEngine.Color(1, 1, 1f);
    }

    /// <summary>
    /// 灰色字体
    /// </summary>
    /// <param name="lable"></param>
    public void GrayEffect(UILabel lable)
    {
        // The gradient is switched off so only the flat 128/255 grey colour applies; gradient
        // colours set by an earlier call stay stored but unused.
        lable.applyGradient = false;
        lable.effectStyle = UILabel.Effect.Shadow;
        lable.effectColor = new UnityEngine.Color(0, 0, 0, 65 / 255f);
        lable.color = new UnityEngine.Color(128/255f, 128/255f, 128/255f);
    }

    /// <summary>
    /// 蓝色字体
    /// </summary>
    /// <param name="lable"></param>
    public void BlueEffect(UILabel lable)   //蓝色字体
    {
        lable.applyGradient = true;
        lable.gradientTop = new UnityEngine.Color(53 / 255f, 192 / 255f, 254 / 255f);
        lable.gradientBottom = new UnityEngine.Color(9/255f, 66/255f, 170/255f);
        lable.effectStyle = UILabel.Effect.Shadow;
        lable.effectColor = new UnityEngine.Color(0, 0, 0, 65 / 255f);
        lable.color = new UnityEngine.Color(1, 1, 1f);

    }

    /// <summary>
    /// The flat form of BlueEffect's lighter top colour, with no gradient.
    /// </summary>
    public void OneBlueEffect(UILabel lable)   //蓝色字体
    {
        lable.applyGradient = false;
        lable.effectStyle = UILabel.Effect.Shadow;
        lable.effectColor = new UnityEngine.Color(0, 0, 0, 65 / 255f);
        lable.color = new UnityEngine.Color(51 / 255f, 192 / 255f, 254 / 255f);

    }
     

}
