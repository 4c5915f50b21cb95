using UnityEngine;

//私聊对象名字太长时挂在输入框的 TextPanel 上, 输入文字在裁剪面板里滚动显示(只影响显示)
public class PersinalChatTextControl : MonoBehaviour
{
}
