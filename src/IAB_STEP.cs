/// <summary>
/// Where a Google Play purchase stands (StoreAppleIAP.eIABStep). NONE: no purchase under way;
/// EVTANIA_RECEIPT_VALID_WAIT: the receipt validation page is open and its answer is awaited.
/// </summary>
public enum IAB_STEP
{
	NONE = 0,
	EVTANIA_RECEIPT_VALID_WAIT,
}
