using UnityEngine;

//查看人物界面: RoleID 是当前选中的聊天对象(私聊发送时用)
public class CheckRoleUI : MonoBehaviour
{
    public static int RoleID = -1;
}
