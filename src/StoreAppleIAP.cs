using UnityEngine;

/// <summary>
/// The store's in-app purchase steps. While a step is EVTANIA_RECEIPT_VALID_WAIT, a web page's
/// CallFromJS answer is the receipt's validation result (JavaCallTest). The purchase flow that
/// moves the steps belongs to the store screen; until it runs, no purchase is under way.
/// </summary>
public class StoreAppleIAP : MonoBehaviour
{
	public static IAP_STEP eIAPStep = IAP_STEP.NONE;
	public static IAB_STEP eIABStep = IAB_STEP.NONE;
}
