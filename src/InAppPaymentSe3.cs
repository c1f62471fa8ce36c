using UnityEngine;
using Billing;

/// <summary>
/// Sits beside ButBuyFull on the main menu. BuyFull asks the phone's store to sell the full
/// version. The store answers with a JavaMessage to the menu object "Engine"; only "SUCCESS"
/// unlocks the full version there (MenuEngine.JavaMessage).
/// </summary>
public class InAppPaymentSe3 : MonoBehaviour
{
	private const string productFullVersion = "se3_full_version";

	public void BuyFull()
	{
		AppStore.Purchase(productFullVersion, "Engine", "JavaMessage");
	}
}
