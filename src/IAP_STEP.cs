/// <summary>
/// Where an App Store purchase stands (StoreAppleIAP.eIAPStep). NONE: no purchase under way;
/// EVTANIA_RECEIPT_VALID_WAIT: the receipt validation page is open and its answer is awaited.
/// </summary>
public enum IAP_STEP
{
	NONE = 0,
	EVTANIA_RECEIPT_VALID_WAIT,
}
