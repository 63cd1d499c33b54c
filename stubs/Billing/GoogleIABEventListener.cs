// Stand-in for the Google Play billing plug-in's event listener (GoogleIABEventListener), written for this
// project; not the vendor's code. Its one member is typed with the game's enum IAB_EVENT, so this file is
// compiled into the game assembly (a Compile Include in src/Game.csproj).
// It answers "not paid": nothing here ever reports an accepted receipt; only the game's own receipt
// validation answer (JavaCallTest.CallFromJS) or a test's own assignment changes IABEvent.

/// <summary>The last Google Play purchase event; starts as denied.</summary>
public class GoogleIABEventListener
{
	public static IAB_EVENT IABEvent = IAB_EVENT.EVTANIA_RECEIPT_DENIED;
}
