/*
 * Forwards update setup and checks to the Android Java class com.plugin.update.CheckUpdate through
 * static calls, with Init passing key and channel and CheckUpdate turning on logging before
 * checking.
 */
using UnityEngine;

public static class APKVersionUpdate
{
    public static void Init(string key, string channel )
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.plugin.update.CheckUpdate"))
        {
            jc.CallStatic("Init", key, channel);
        }
    }

    public static void CheckUpdate()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.plugin.update.CheckUpdate"))
        {
            jc.CallStatic("EnableLog");
            jc.CallStatic("Check");
        }
    }
}
