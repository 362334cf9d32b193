using UnityEngine;

/// <summary>
/// The SDK and billing plug-ins, reached through Unity's bridge to Java.
/// </summary>
public static class AndroidTools
{
    public static readonly AndroidJavaClass SDKControl = new AndroidJavaClass("com.daqu.sdk.control.SDKControl");

    public static readonly AndroidJavaObject BlendIap = new AndroidJavaClass("com.plugin.blendiap.BlendIAP").CallStatic<AndroidJavaObject>("Instance");

    public static T ClientCallJava<T>(string methodName)
    {
        return SDKControl.CallStatic<T>(methodName);
    }
}
