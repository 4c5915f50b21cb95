/*
 * Keeps guide progress as a map from guide ID to completed step. InitMessage reads it from a
 * string of "key|value" pairs joined by ";", and GetData writes the map back in that form.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


//记录新兵教学状态的类
public class GuideMessage
{
    //玩家昵称
    public string UserName;

    //教学记录
    public Dictionary<int , int> Recode;

    public GuideMessage()
    {
        Recode = new Dictionary<int, int>();

    }

    //清除所有记录
    public void Clear()
    {
        Recode.Clear();
    }


    //引导内容对应teqctID & 所完成Step
    public void SetState(int type, int state)
    {
        // An existing key has its step overwritten; a new key is added.
        if (Recode.ContainsKey(type))
        {
            Recode[type] = state;
        }
        else
        {
            Recode.Add(type, state);
        }
    }

    //初始化使用数据
    public void InitMessage(String s)
    {
        Recode.Clear();
        // An empty string leaves the map empty; a null string throws on Length.
        if (s.Length == 0)
        {
            return;
        }

        String[] SZ = s.Split(';');

        foreach (String t in SZ)
        {
            // Each piece must be "key|value" with two integers, e.g. "3|5" gives key 3, step 5;
            // Int32.Parse throws on anything else, including the empty piece a trailing ";"
            // leaves.
            String[] AA = t.Split('|');
            //Be carefule
            if (Recode.ContainsKey(Int32.Parse(AA[0])))
            {
                // A repeated key keeps its first value.
                continue;
            }
            Recode.Add(Int32.Parse(AA[0]), Int32.Parse(AA[1]));
        }
    }

    //模块步骤
    public int GetStep(int type , bool create = false)
    {
        if (Recode.ContainsKey(type))
        {
            return Recode[type];
        }
        else
        {
            if (create)
            {
                // With create, the 0 is stored, so the key then appears in GetData's output.
                Recode.Add(type, 0);
            }
            return 0;
        }
    }

    //编码数据
    public string GetData()
    {
        String str =string.Empty;
        int i = 0;
        foreach (KeyValuePair<int, int> kv in Recode)
        {
            str = str + kv.Key + "|" + kv.Value;
            // The separator is left off after the last pair, e.g. {1:3, 2:0} gives "1|3;2|0".
            if (i + 1 != Recode.Count)
            {
                str += ";";
            }
            i++;
        }
        return str;
    }
}
