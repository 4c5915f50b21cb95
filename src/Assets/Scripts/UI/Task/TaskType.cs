//任务界面页签（TaskNewUIData.m_TaskType，TaskItemUI 以 0 为日常）
public enum TaskType
{
    DailyTask = 0,
    MainTask = 1
}
