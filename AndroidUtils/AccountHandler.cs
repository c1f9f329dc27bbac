/*
 * Reads the device's accounts on Android by passing the current Unity activity to a static Java
 * method, then parsing its string into AccountData email/type pairs. Off Android, or when the Java
 * call or parsing throws, it logs and returns null.
 */
using System;
using UnityEngine;
namespace AndroidUtils
{
	public static class Account 
	{
		public static AccountData[] GetAccountData()
		{
			if (Application.platform != RuntimePlatform.Android) return null;

			try
			{
				AccountData[] retVal = null;
				using(var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
				{
					using AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
					using (var cls = new AndroidJavaClass ("com.g4m3.account.AccountInfo")) 
					{
						string result = cls.CallStatic<string> ("getAccounts", activity);
						Debug.Log ("AccountData: " + result);
						var parts = result.Split(new string[]{";"},System.StringSplitOptions.None);
						retVal = new AccountData[parts.Length];
						
						for (int i=0; i<parts.Length; ++i)
						{
							var p = parts[i].Split(new string[]{","},System.StringSplitOptions.None);
							// A part without a comma throws here, so the whole call returns null.
							retVal[i] = new AccountData(p[0], p[1]);
						}
						
						return retVal;
					}
				}
			}
			catch(Exception e)
			{
				Debug.LogError ("AndroidUtils.GetGoogleEmail Exception: " + e.ToString());
			}

			return null;
		}
	}

	public class AccountData
	{
		private string _email;
		private string _type;
		public AccountData(string email, string type)
		{
			_email = email;
			_type = type;
		}

		#region Properties
		public string Email
		{
			get {
				return _email;	
			}
		}

		public string Type
		{
			get {
				return _type;
			}
		}

		public override string ToString ()
		{
			return "Email: " + _email + ". Type: " + _type;
		}
		#endregion
	}
}
