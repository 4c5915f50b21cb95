using UnityEngine;

/// <summary>
/// 一个引导步骤（包括引导内容和触发方式）
/// </summary>
public class GuideData
{
    //******引导内容********

    //可否跳过
    public bool mIsForce;

    //提示文字
    public string mInfo;

    //是否显示手指
    public bool mShowFiger;

    //是否显示对话框
    public bool mShowTalk;

    //需要指向的目标路径
    public string mTargetPath;

    //*******触发条件******

    //触发类型
    public GuideTouchType mTouchType;

    //触发方法ID
    public int mTouchMethodID;
    //触发方法Name
    public string mTouchName;

    /// <summary>
    /// 引导索引
    /// </summary>
    public GuideType mIndex;

    /// <summary>
    /// 延迟开始计时
    /// </summary>
    public float mDelayStartTime;

    /// <summary>
    /// 箭头方向
    /// </summary>
    public GuideArrowOrientation mArrowOrientation;
    /// <summary>
    /// 箭头样式
    /// </summary>
    public GuideArrowType mArrowType;

    /// <summary>
    /// 是否在步骤开始时发送Proto协议，让服务器完成开始引导到某个步骤
    /// </summary>
    public bool mSendProtoMessage;

    /// <summary>
    /// 步骤开始时是否直接开启菜单，并运行菜单内引导
    /// </summary>
    public bool mOpenMemu;

    /// <summary>
    /// 需要调用的引导事件
    /// </summary>
    public string mOtherEvent;
    /// <summary>
    /// 语音引导
    /// </summary>
    public string mVoice;
    /// <summary>
    /// 特效引导
    /// </summary>
    public string mSpecialTalking;
    /// <summary>
    /// 特俗引导类型
    /// </summary>
    public GuideSpecailTalkingType mSpectialTalkingType;

}
