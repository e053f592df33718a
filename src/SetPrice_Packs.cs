/*
 * Fills pack price labels from saved strings, starting at the fourth SKU, default Buy.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetPrice_Packs : MonoBehaviour {

	public Text[] InAppTexts;

	// Use this for initialization
	void Start () {
		for(int i=0; i < InAppTexts.Length; i++)
		{
			InAppTexts[i].text = PlayerPrefs.GetString(InAppPurchaseManager.allSkus[i+3], "Buy");
			
		}

	}
	

}
