using com.daqu.sdk.control;
using com.plugin.blendiap;
using com.plugin.update;
using Xunit;

public class AndroidTests
{
    BlendIAP iap = BlendIAP.Instance();

    [Fact]
    public void UpdateCheckReachesThePlugIn()
    {
        // The counter is static and kept across tests, so the check compares with the value read
        // before the call, not a fixed number.
        int checks = CheckUpdate.checks;
        APKVersionUpdate.Init("key", "channel");
        APKVersionUpdate.CheckUpdate();
        Assert.Equal(("key", "channel", true, checks + 1), (CheckUpdate.key, CheckUpdate.channel, CheckUpdate.logEnabled, CheckUpdate.checks));
    }

    [Fact]
    public void UserInfoAndPayType()
    {
        (SDKControl.appId, SDKControl.projectId, SDKControl.provinceId, SDKControl.cityId, SDKControl.appVersion) = (1, 2, 3, 4, "1.0");
        // Seven pipe-separated fields are expected; with only these five values set, the third and
        // fourth come out as zero.
        Assert.Equal("1|2|0|0|3|4|1.0", IAPStyle.getUserInfo());

        SDKControl.popupData[9] = "alipay-wechat";
        iap.weChat = 0;
        // The popup entry alone does not give wechat; weChat must be 1, and type 2 stays default
        // even then.
        Assert.Equal("default", IAPStyle.getPayType(1));
        iap.weChat = 1;
        Assert.Equal("wechat", IAPStyle.getPayType(1));
        Assert.Equal("default", IAPStyle.getPayType(2));
    }

    [Fact]
    public void EncryptFlagAndRevivePayList()
    {
        SDKControl.popupData[8] = "0";
        // The flag reads inverted: entry "0" means encryption is on.
        Assert.True(IAPStyle.getEncrypt());
        SDKControl.popupData[8] = "1";
        Assert.False(IAPStyle.getEncrypt());

        iap.revivePayList = string.Empty;
        // An empty list falls back to 110 and 111; otherwise the dash-separated ids come back in
        // order.
        Assert.Equal(new[] { 110, 111 }, IAPStyle.getRevivePayList());
        iap.revivePayList = "120-121-122";
        Assert.Equal(new[] { 120, 121, 122 }, IAPStyle.getRevivePayList());
    }

    [Fact]
    public void QuickPayExitTypeAndTheRefusedApkCheck()
    {
        // Asserted before quickPay is set, so this relies on its starting value not being 1.
        Assert.False(IAPStyle.IsQuickPay());
        SDKControl.quickPay = 1;
        Assert.True(IAPStyle.IsQuickPay());
        iap.exitType = 2;
        Assert.False(IAPStyle.IsSelectClose());
        iap.exitType = 1;
        Assert.True(IAPStyle.IsSelectClose());
        Assert.False(IAPStyle.checkApk());
    }
}
