using UnityEngine;

public class Unibillbeerstarter : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Only the object tagged gold2d connects the store. OnDestroy on other objects still
		// removes the handlers, which does nothing because removing an absent handler is allowed.
		if (this.gameObject.tag == "gold2d") {
			// Start the connection process.
			
			Unibiller.onBillerReady += onBillerReady;
            Unibiller.onTransactionsRestored += onTransactionsRestored;
            Unibiller.onPurchaseComplete += onPurchased;
                
            Unibiller.Initialise();	
		}		
	}
	
	void onBillerReady(UnibillState state) {
		Debug.Log("onBillerReady:" + state);
	}
	
	// This confirms that all transactions that have ever been purchased
	// from this store by user have been restored.
	void onTransactionsRestored (bool success) {
		Debug.Log("Transactions restored.");
	}
	
	void onPurchased(PurchasableItem item) {
		if (item.Id.ToString () == ("com.outlinegames.100goldcoins")) { 
		   Debug.Log("GIVE GOLD MOFOCA");
		   
		 } 
		 else {
          Debug.Log("Purchase OK: " + item.Id);
		  }
		
		
          Debug.Log(string.Format("{0} has now been purchased {1} times.", 
                             item.name, Unibiller.GetPurchaseCount(item) ));
		
	
      
		}
		
	void onCancelled(PurchasableItem item) {
          Debug.Log("Purchase cancelled: " + item.Id);
      }

      void onFailed(PurchasableItem item) {
          Debug.Log("Purchase failed: " + item.Id);
      }

	void OnDestroy () {
		Unibiller.onBillerReady -= onBillerReady;
		Unibiller.onTransactionsRestored -= onTransactionsRestored;
		Unibiller.onPurchaseComplete -= onPurchased;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
