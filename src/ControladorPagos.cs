using UnityEngine;
using SecPlayerPrefs;

public class ControladorPagos : MonoBehaviour {

	public GameObject _btnPubli;


	public ControladorPagos() {
		
	}

	/// <summary>
	/// Inicia la tienda.
	/// </summary>
	public void Inicializar() {
		
		AndroidInAppPurchaseManager.ActionProductPurchased += ProductoComprado;
		AndroidInAppPurchaseManager.ActionBillingSetupFinished += TiendaInicializada;

		AndroidInAppPurchaseManager.Instance.LoadStore();
	}

	/// <summary>
	/// Each handler unsubscribes itself, so every step of store setup runs once per Inicializar
	/// call.
	/// </summary>
	void TiendaInicializada (BillingResult obj) {
		AndroidInAppPurchaseManager.ActionBillingSetupFinished -= TiendaInicializada;
				
		AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += InventarioObtenido;
		AndroidInAppPurchaseManager.Instance.RetrieveProducDetails();
	}

	void InventarioObtenido (BillingResult obj) {
		AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= InventarioObtenido;

		// If the inventory query fails, "noads" and the button keep their previous values.
		if(obj.isSuccess) {
			//si ya tienes el no_ads activo oculta el botón de purchase
			if(AndroidInAppPurchaseManager.Instance.Inventory.IsProductPurchased("no_ads")) {
				// An already purchased "no_ads" hides the buy button and turns ads off. Without
				// it, ads are turned back on.
				_btnPubli.SetActive(false);
				SecurePlayerPrefs.SetInt("noads",1);
			}
			else {
				_btnPubli.SetActive(true);
				SecurePlayerPrefs.SetInt("noads",0);
			}
		}
	}
	
	/// <summary>
	/// Se ejecuta al terminar la compra.
	/// </summary>
	void ProductoComprado (BillingResult obj) {
		if(obj.isSuccess) {
			// Only the "no_ads" SKU changes the ad flag.
			if(obj.purchase.SKU == "no_ads") {
				_btnPubli.SetActive(false);
				SecurePlayerPrefs.SetInt("noads",1);
			}
		}
	}
	
	/// <summary>
	/// Llama a la función de compra.
	/// </summary>
	public void RemoverPubliClick () {
		AndroidInAppPurchaseManager.Instance.Purchase("no_ads");
	}		


}
