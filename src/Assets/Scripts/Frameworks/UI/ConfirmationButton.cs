/// <summary>
/// 确认框按钮: the id ConfirmationUI hands back for its left (OK) button, the function id the caller passed to Show (1)
/// </summary>
public enum ConfirmationButton
{
    Left = 1,
}
