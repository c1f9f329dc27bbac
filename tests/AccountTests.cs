/*
 * Checks that Account.GetAccountData gives null off Android, turns each fake device entry into an
 * account printed as "Email: ... Type: ..." on Android, and gives null once an entry lacks its
 * type.
 */
using System.Linq;
using AndroidUtils;
using UnityEngine;
using Xunit;

public class AccountTests
{
	[Fact]
	public void GetAccountDataReadsTheDevicesAccountsOnAndroidOnly()
	{
		AndroidJavaClass.device["com.unity3d.player.UnityPlayer.currentActivity"] = new AndroidJavaObject("android.app.Activity");
		AndroidJavaClass.device["com.g4m3.account.AccountInfo.getAccounts"] = "ann@example.com,com.google;bob@example.com,com.google";
		// The platform still holds its default, LinuxPlayer.
		Assert.Null(Account.GetAccountData());
		Application.platform = RuntimePlatform.Android;
		Assert.Equal(new[] { "Email: ann@example.com. Type: com.google", "Email: bob@example.com. Type: com.google" }, Account.GetAccountData().Select(a => a.ToString()));
		AndroidJavaClass.device["com.g4m3.account.AccountInfo.getAccounts"] = "ann@example.com";
		Assert.Null(Account.GetAccountData());
	}
}
