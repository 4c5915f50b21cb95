/*
 * Gives the platform calls: LogIn reads the account uuid and session from PlatFormManager's
 * settings into its static fields and flags a relogin, Logout empties them and flags a logout, and
 * Pay and SendPlatFormMsg only write to the log.
 */
using UnityEngine;

/// <summary>
/// Plain stand-in for the phone platform's sign-in and payment SDK: sign-in takes the account
/// from the settings file; payment never pays.
/// </summary>
public class MPlatForm
{
    public static bool s_IsReLogin = false;
    public static bool s_IsLogOut = false;

    public void LogIn()
    {
        PlatFormManager.s_UUID = PlatFormManager.GetString("s_UUID");
        PlatFormManager.s_Session = PlatFormManager.GetString("s_Session");
        s_IsReLogin = true;
    }

    public void Logout()
    {
        PlatFormManager.s_UUID = string.Empty;
        PlatFormManager.s_Session = string.Empty;
        s_IsLogOut = true;
    }

    public void Pay(string[] args)
    {
        // Only the first argument is logged; an empty array logs an empty order.
        Debug.Log("no payment on this machine: order " + (args.Length > 0 ? args[0] : string.Empty) + " not paid");
    }

    public void SendPlatFormMsg(string[] args)
    {
        Debug.Log("platform msg: " + string.Join(",", args));
    }

    public void Remind(string str)
    {
    }

    public void ClearRemind()
    {
    }

    public void Center()
    {
    }

    public string GetString(string _Key)
    {
        return PlatFormManager.GetString(_Key);
    }

    public int GetInt(string _Key)
    {
        int value = 0;
        // A missing or non-numeric value gives 0.
        int.TryParse(PlatFormManager.GetString(_Key), out value);
        return value;
    }
}
