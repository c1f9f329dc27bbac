package com.g4m3.account;

import android.accounts.Account;
import android.accounts.AccountManager;
import android.app.Activity;

public class AccountInfo
{
	public static String getAccounts(Activity activity)
	{
		String result = "";
		for (Account account : AccountManager.get(activity).getAccounts())
		{
			result += (result.isEmpty() ? "" : ";") + account.name + "," + account.type;
		}
		return result;
	}
}
