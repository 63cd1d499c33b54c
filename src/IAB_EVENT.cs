/// <summary>
/// The outcome of a Google Play purchase, as GoogleIABEventListener.IABEvent holds it. The receipt
/// validation page answers through JavaCallTest.CallFromJS: accepted, denied, error, or refused by
/// Google. DENIED is first, so a listener that has heard nothing reads "not paid".
/// </summary>
public enum IAB_EVENT
{
	EVTANIA_RECEIPT_DENIED = 0,
	EVTANIA_RECEIPT_ACCEPTED,
	EVTANIA_RECEIPT_ERROR,
	GOOGLE_RECEIPT_DENIED,
}
