// Stand-in for Unity's bridge to Java (AndroidJavaClass, AndroidJavaObject) and for the Android
// plug-ins that the game calls through it: the device's update, SDK and billing services, which are
// not rebuilt. A Java class is found by its name among the plug-in stand-ins below. Billing and
// sign-in answer unpaid and signed out (0, empty); only a test's own call sets another answer.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        protected Type type;
        object instance;

        protected AndroidJavaObject() { }

        AndroidJavaObject(object instance)
        {
            this.instance = instance;
            type = instance.GetType();
        }

        public T Call<T>(string methodName, params object[] args) => Wrap<T>(Invoke(instance, methodName, args));
        public void Call(string methodName, params object[] args) => Invoke(instance, methodName, args);
        public T CallStatic<T>(string methodName, params object[] args) => Wrap<T>(Invoke(null, methodName, args));
        public void CallStatic(string methodName, params object[] args) => Invoke(null, methodName, args);

        object Invoke(object target, string methodName, object[] args)
        {
            ObjectDisposedException.ThrowIf(type == null, this);
            return type.GetMethod(methodName).Invoke(target, args);
        }

        // An object that Java returns comes back as a handle of its own.
        static T Wrap<T>(object result) => typeof(T) == typeof(AndroidJavaObject) && result != null
            ? (T)(object)new AndroidJavaObject(result)
            : (T)result;

        public void Dispose()
        {
            type = null;
            instance = null;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) => type = typeof(AndroidJavaClass).Assembly.GetType(className, true);
    }
}

namespace com.plugin.update
{
    // There is no update server here: a check finds no update and says so.
    public static class CheckUpdate
    {
        public static string key, channel;
        public static bool logEnabled;
        public static int checks;

        public static void Init(string key, string channel)
        {
            CheckUpdate.key = key;
            CheckUpdate.channel = channel;
        }

        public static void EnableLog() => logEnabled = true;

        public static void Check()
        {
            checks++;
            Console.WriteLine("CheckUpdate: no update found");
        }
    }
}

namespace com.daqu.sdk.control
{
    public static class SDKControl
    {
        public static int appId, projectId, provinceId, cityId, quickPay;
        public static string appVersion = string.Empty, packname = string.Empty;
        public static Dictionary<int, string> popupData = new Dictionary<int, string>();

        public static ConfigEntity getConfigEntity() => new ConfigEntity();
        public static PopupEntity getPopupEntity(int id) => popupData.TryGetValue(id, out string data) ? new PopupEntity(data) : null;
        // The package check always refuses.
        public static int checkApkMd5(string key) => 0;
        public static int getAppId() => appId;
        public static int getProjectId() => projectId;
        public static int getLocalProvinceId() => provinceId;
        public static int getLocalCityId() => cityId;
        public static string getAppVersion() => appVersion;
        public static string getPackname() => packname;
    }

    public class ConfigEntity
    {
        public int getQuickPay() => SDKControl.quickPay;
    }

    public class PopupEntity
    {
        string data;

        public PopupEntity(string data) => this.data = data;

        public string getData() => data;
    }
}

namespace com.plugin.blendiap
{
    public class BlendIAP
    {
        static readonly BlendIAP instance = new BlendIAP();

        public int pay, weChat, getButton, exitType;
        public string installChannel = string.Empty, revivePayList = string.Empty, userId = string.Empty;

        public static BlendIAP Instance() => instance;
        public int payType() => pay;
        public int WeChat() => weChat;
        public string getInstallChannel() => installChannel;
        public void login() => Console.WriteLine("BlendIAP: no sign-in service here, still signed out");
        public string RevivePayList() => revivePayList;
        public string getUserId() => userId;
        public void showToast(string text) => Console.WriteLine("BlendIAP toast: " + text);
        public int IsGetButton() => getButton;
        public void GamePause() => Console.WriteLine("BlendIAP: GamePause");
        public int getExitType() => exitType;
    }
}
