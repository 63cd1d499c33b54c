/// <summary>
/// The outcome of an App Store purchase, as StoreKitEventListener.IAPEvent holds it. The receipt
/// validation page answers through JavaCallTest.CallFromJS: accepted, denied, error, or refused by
/// Apple. DENIED is first, so a listener that has heard nothing reads "not paid".
/// </summary>
public enum IAP_EVENT
{
	EVTANIA_RECEIPT_DENIED = 0,
	EVTANIA_RECEIPT_ACCEPTED,
	EVTANIA_RECEIPT_ERROR,
	APPLE_RECEIPT_DENIED,
}
