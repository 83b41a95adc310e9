/*
 * Connects the game to Google Play billing through the Prime31 GoogleIAB plugin and turns owned
 * products into PlayerPrefs flags. Start stores this component in the static obj, initializes
 * billing, subscribes the handlers, then queries inventory for the two products. A successful
 * purchase and a successful inventory query apply the same effects: NoAdsBuy becomes 1 and
 * TotalLevelsUnlocked becomes 25.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using Prime31;



public class AndroidInApps : MonoBehaviour {

     public static AndroidInApps obj;

	void Start () {
	
        obj = this;

        string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
        GoogleIAB.init(key);

        
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;

        // Handlers are attached before queryInventory below, so its result is not missed.
        GoogleIABManager.queryInventorySucceededEvent+= queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;

        var skus = new string[] { "com.mountain.auto.rickshaw.noads", "com.mountain.auto.rickshaw.unlocklevels" };
        GoogleIAB.queryInventory(skus);

	}

    void purchaseSucceededEvent(GooglePurchase purchase)
    {
        if (purchase.productId == "com.mountain.auto.rickshaw.noads")
        {
            PlayerPrefs.SetInt("NoAdsBuy", 1);
        }

        if (purchase.productId == "com.mountain.auto.rickshaw.unlocklevels")
        {
            // 25 matches the highest LevelN gate in ButtonActions, which opens every level.
            PlayerPrefs.SetInt("TotalLevelsUnlocked", 25);
        }
    }


    void purchaseFailedEvent(string error, int errorCode)
    {
        // A failed purchase triggers a fresh inventory query, so a product that is already owned
        // still gets its flags applied through queryInventorySucceededEvent.
        var skus = new string[] { "com.mountain.auto.rickshaw.noads", "com.mountain.auto.rickshaw.unlocklevels" };
        GoogleIAB.queryInventory(skus);
    }


    void queryInventoryFailedEvent(string error)
    {
    }

    void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
    {
        Debug.Log(string.Format("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
        Utils.logObject(purchases);
        Utils.logObject(skus);

        foreach (GooglePurchase purchase in purchases)
        {
            if (purchase.productId == "com.mountain.auto.rickshaw.noads")
            {
                PlayerPrefs.SetInt("NoAdsBuy", 1);
            }

            if (purchase.productId == "com.mountain.auto.rickshaw.unlocklevels")
            {
                PlayerPrefs.SetInt("TotalLevelsUnlocked", 25);
            }
        }
    }

}
