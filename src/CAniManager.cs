/// <summary>
/// The board's own animation list (GamePlayMgr.g_NewAniMgr): CBoard's idle hint makes the blocks
/// of a group that can be cleared blink here. It runs on the same game clock as g_AniMgr but apart
/// from it, so that clearing the HUD's or the result dialog's animations leaves the board's alone.
/// </summary>
public class CAniManager : AniManager
{
}
