using System;
using UnityEngine;

/// <summary>
/// Store items: 0 all levels, 1 all bows, 2 both (the order of MenuManager's InAppBtns), then the
/// coin packs. A paid answer from the store grants the item through AdsManager.
/// </summary>
public class InAppPurchaseManager : MonoBehaviour
{
	public static string[] allSkus = { "unlock_all_levels", "unlock_all_bows", "unlock_all_bows_levels", "coins_pack_1", "coins_pack_2", "coins_pack_3", "coins_pack_4" };
	// Coins of each pack, from allSkus[3] on.
	public static int[] PackCoins = { 1000, 3000, 7500, 20000 };

	void Awake()
	{
		GoogleIAB.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIAB.purchaseFailedEvent += purchaseFailedEvent;
	}

	void OnDestroy()
	{
		GoogleIAB.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIAB.purchaseFailedEvent -= purchaseFailedEvent;
	}

	void purchaseSucceededEvent(string sku)
	{
		int index = Array.IndexOf(allSkus, sku);
		if(index == 0)
		{
			AdsManager.myScript.UnlockAll_Levels();
		}
		else if(index == 1)
		{
			AdsManager.myScript.UnlockAll_Guns();
		}
		else if(index == 2)
		{
			AdsManager.myScript.UnlockAll_GunsnLevels();
		}
		else if(index >= 3)
		{
			AdsManager.myScript.InAppPacks_Succes(PackCoins[index - 3]);
		}
	}

	void purchaseFailedEvent(string sku, string error)
	{
		print("Purchase Failed : " + sku + " " + error);
	}
}
