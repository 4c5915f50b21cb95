/*
 * Lets listeners subscribe per property name and be notified when a subclass reports that
 * property's change with its new and old values. Each name maps to one multicast delegate:
 * registering combines into it and unregistering removes from it. OnPropertyChanged invokes it
 * only when it is present and not null.
 */
using System;
using System.Collections.Generic;

public class RaltavioBase
{
    public delegate void DelPropertyChanged(RaltavioBase InGameObject, string InPropertyName, object InValue, object InOldValue);

    private Dictionary<string, RaltavioBase.DelPropertyChanged> mPropertyChangedDict;

    public RaltavioBase()
    {
        this.mPropertyChangedDict = new Dictionary<string, RaltavioBase.DelPropertyChanged>();
    }

    public void RegisterPropertyChanged(string InPropertyName, RaltavioBase.DelPropertyChanged InPropChangedHandler)
    {
        RaltavioBase.DelPropertyChanged delPropertyChanged = null;
        if (this.mPropertyChangedDict.TryGetValue(InPropertyName, out delPropertyChanged))
        {
            // A handler registered twice is called twice per change.
            this.mPropertyChangedDict[InPropertyName] = (RaltavioBase.DelPropertyChanged)Delegate.Combine(this.mPropertyChangedDict[InPropertyName], InPropChangedHandler);
        }
        else
        {
            this.mPropertyChangedDict.Add(InPropertyName, InPropChangedHandler);
        }
    }

    public void UnRegisterPropertyChanged(string InPropertyName, RaltavioBase.DelPropertyChanged InPropChangedHandler)
    {
        RaltavioBase.DelPropertyChanged delPropertyChanged = null;
        if (this.mPropertyChangedDict.TryGetValue(InPropertyName, out delPropertyChanged) && delPropertyChanged != null)
        {
            // Removing the last handler stores null. The null checks then skip that entry, and a
            // later Register combines onto null, which leaves just the new handler.
            this.mPropertyChangedDict[InPropertyName] = (RaltavioBase.DelPropertyChanged)Delegate.Remove(this.mPropertyChangedDict[InPropertyName], InPropChangedHandler);
        }
    }

    protected void OnPropertyChanged(string InPropertyName, object InPropertyValue, object InOldValue)
    {
        RaltavioBase.DelPropertyChanged delPropertyChanged = null;
        if (this.mPropertyChangedDict.TryGetValue(InPropertyName, out delPropertyChanged) && delPropertyChanged != null)
        {
            delPropertyChanged(this, InPropertyName, InPropertyValue, InOldValue);
        }
    }
}
