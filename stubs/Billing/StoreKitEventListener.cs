// Stand-in for the App Store billing plug-in's event listener (StoreKitEventListener), written for this
// project; not the vendor's code. Its one member is typed with the game's enum IAP_EVENT, so this file is
// compiled into the game assembly (a Compile Include in src/Game.csproj).
// It answers "not paid": nothing here ever reports an accepted receipt; only the game's own receipt
// validation answer (JavaCallTest.CallFromJS) or a test's own assignment changes IAPEvent.

/// <summary>The last App Store purchase event; starts as denied.</summary>
public class StoreKitEventListener
{
	public static IAP_EVENT IAPEvent = IAP_EVENT.EVTANIA_RECEIPT_DENIED;
}
