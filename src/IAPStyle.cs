/*
 * Wraps Android Java calls that read payment, channel and device settings from an SDK control
 * class and a billing plugin. Most methods forward to AndroidTools helpers. Others create their
 * own AndroidJavaClass and AndroidJavaObject handles inside using blocks, so those handles are
 * disposed when the method returns. Several integer flags become bools by comparing with 1,
 * checkApk treats any non-zero value as true, and getEncrypt inverts a string flag. Dash-separated
 * strings from popup entities are split into arrays of pay types and revive pay ids.
 */
using System;
using UnityEngine;

public static class IAPStyle
{
    public static bool IsQuickPay()
    {
        using AndroidJavaClass _AJC = new AndroidJavaClass("com.daqu.sdk.control.SDKControl");
        if (_AJC != null)
        {
            Debug.Log("cl != null");
            using AndroidJavaObject _AJO = _AJC.CallStatic<AndroidJavaObject>("getConfigEntity", new object[0]);
            Debug.Log("ConfigEntity");
            if (_AJO != null)
            {
                // Only a returned 1 enables quick pay; a null config entity makes the method
                // return false.
                int result_IsQuickPay = _AJO.Call<int>("getQuickPay", new object[0]);
                Debug.Log("QuickPay:" + result_IsQuickPay);
                return result_IsQuickPay == 1;
            }
        }
        return false;
    }

    public static string getUserInfo()
    {
        // Joins seven pipe-separated fields: app id, project id, two literal zeros, province id,
        // city id and app version, e.g. "12|34|0|0|5|6|1.0".
        string _UserInfo = AndroidTools.ClientCallJava<int>("getAppId") + "|" + AndroidTools.ClientCallJava<int>("getProjectId") + "|" + 0 + "|" + 0 + "|" + AndroidTools.ClientCallJava<int>("getLocalProvinceId") + "|" + AndroidTools.ClientCallJava<int>("getLocalCityId") + "|" + AndroidTools.ClientCallJava<string>("getAppVersion");
        Debug.Log("UserInfo: " + _UserInfo);
        return _UserInfo;
    }

    public static int getPayType()
    {
        // Returns the raw integer, unlike the overload below that takes an index and returns a
        // string.
        return AndroidTools.BlendIap.Call<int>("payType");
    }

    public static bool isWeChatPay()
    {
        return AndroidTools.BlendIap.Call<int>("WeChat") == 1;
    }


    public static string getBundleVersion()
    {
        string _bundleVersion = AndroidTools.ClientCallJava<string>("getAppVersion");
        Debug.Log("version" + _bundleVersion);
        return _bundleVersion;
    }

    public static string getInstallChannel()
    {
        return AndroidTools.BlendIap.Call<string>("getInstallChannel");
    }

    public static string getProvinceID()
    {
        // Appends a slash after the province id, so id 5 yields "5/".
        string _Province = AndroidTools.ClientCallJava<int>("getLocalProvinceId") + "/";
        Debug.Log("province:" + _Province);
        return _Province;
    }

    public static string getChannelId()
    {
        // The project id is returned as the channel string.
        string _channel = AndroidTools.ClientCallJava<int>("getProjectId").ToString();
        Debug.Log("channel:" + _channel);
        return _channel;
    }

    public static string getPayType(int index)
    {

        // The pay type list is read only when the WeChat flag is 1; every branch that finds
        // nothing returns "default".
        if (isWeChatPay() == false)
        {
            return "default";
        }
        using AndroidJavaClass _AJC = new AndroidJavaClass("com.daqu.sdk.control.SDKControl");
        if (_AJC != null)
        {
            Debug.Log("cl != null");
            using AndroidJavaObject _AJO = _AJC.CallStatic<AndroidJavaObject>("getPopupEntity", new object[] { 9 });
            Debug.Log("PopupEntity");
            if (_AJO != null)
            {
                Debug.Log("PopupEntity != null");
                string _payTypeList = _AJO.Call<string>("getData", new object[0]);
                Debug.Log(_payTypeList);
                // For data "a-b", index 1 returns "b" and index 2 returns "default".
                string[] _AryPayList = _payTypeList.Split('-');
                if (index < _AryPayList.Length)
                {
                    return _AryPayList[index];
                }
                else
                {
                    return "default";
                }
            }
            else
            {
                Debug.Log("PopupEntity == null");
                return "default";
            }
        }
        else
        {
            Debug.Log("cl == null");
            return "default";
        }
    }

    public static void SDKLogin()
    {
        AndroidTools.BlendIap.Call("login");
    }

    public static bool getEncrypt()
    {
        using AndroidJavaClass _AJC = new AndroidJavaClass("com.daqu.sdk.control.SDKControl");
        if (_AJC != null)
        {
            Debug.Log("cl != null");
            using AndroidJavaObject _AJO = _AJC.CallStatic<AndroidJavaObject>("getPopupEntity", new object[] { 8 });
            Debug.Log("PopupEntity");
            if (_AJO != null)
            {
                // Returns true only when popup entity 8 data is exactly "0". Any other string
                // gives false, and a null entity falls through to true.
                string _Encrypt = _AJO.Call<string>("getData", new object[0]);
                Debug.Log("Encrypt:" + _Encrypt);
                if (_Encrypt == "0")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        return true;
    }

    public static int[] getRevivePayList()
    {
        int[] _IntList = new int[] { 110, 111 };
        using (AndroidJavaClass _AJC = new AndroidJavaClass("com.plugin.blendiap.BlendIAP"))
        {
            using (AndroidJavaObject _AJO = _AJC.CallStatic<AndroidJavaObject>("Instance"))
            {
                string _IntStr = _AJO.Call<string>("RevivePayList");
                // Only an empty reply is replaced, with the list "110-111".
                if (_IntStr == string.Empty)
                {
                    _IntStr = "110-111";
                }
                // Each dash-separated part goes through int.Parse, so "110-111" gives {110, 111},
                // and a non-numeric part throws FormatException.
                string[] _IntStrArray = _IntStr.Split('-');
                int[] _IntArray = new int[_IntStrArray.Length];
                for (int i = 0; i < _IntStrArray.Length; i++)
                {
                    _IntArray[i] = int.Parse(_IntStrArray[i]);
                }
                return _IntArray;
            }
        }
    }

    public static bool checkApk()
    {
        // Any non-zero result from checkApkMd5 counts as true.
        return AndroidTools.SDKControl.CallStatic<int>("checkApkMd5", new object[] { "APK_CHECK_KEY_PLACEHOLDER" }) != 0;
    }

    public static string getUserId()
    {
        return AndroidTools.BlendIap.Call<string>("getUserId");
    }

    public static void toast(string showinf)
    {
        // Gets the plugin's Instance object directly and disposes both handles after the toast
        // call.
        using (AndroidJavaClass _AJC = new AndroidJavaClass("com.plugin.blendiap.BlendIAP"))
        {
            using (AndroidJavaObject _AJO = _AJC.CallStatic<AndroidJavaObject>("Instance"))
            {
                _AJO.Call("showToast", new object[] { showinf });
            }
        }
    }

    public static bool IsGetButton()
    {
        // True only when the plugin reports 1.
        return AndroidTools.BlendIap.Call<int>("IsGetButton") == 1;
    }

    public static void AndroidPause()
    {
        AndroidTools.BlendIap.Call("GamePause");
    }

    public static string GetIMEI()
    {
        return "IMEI";
    }

    public static string GetIMSI()
    {
        return "IMSI";
    }

    public static string GetPhoneNum()
    {
        return "PhoneNum";
    }

    public static bool IsSelectClose()
    {
        // Maps the exit type to a bool: 1 gives true, any other value gives false.
        return AndroidTools.BlendIap.Call<int>("getExitType") == 1;
    }

    public static string getBundleIdentifier()
    {
        // The package name comes from the client's getPackname call and is logged before
        // returning.
        string _bundleIdentifier = AndroidTools.ClientCallJava<string>("getPackname");
        Debug.Log("bundle:" + _bundleIdentifier);
        return _bundleIdentifier;
    }
}
