/*
 * Two interfaces, each returning a list of award or exchange items for an active id.
 */
using System.Collections.Generic;

public interface IOperateAwardItem
{
    List<operate_active.OperateAwardItem> GetOperateAwardItem(int activeId);
}

public interface IOperateExchangeItem
{
    List<operate_active.OperateExchangeItem> GetOperateExchangeItem(int activeId);
}
