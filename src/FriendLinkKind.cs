/// <summary>
/// The "link your friends" prompts a home ranking row can show (MainHomeRankingInfoItem.SetLinkFriendInfo).
/// </summary>
public enum FriendLinkKind
{
    PhoneConfirm = 0,
    Facebook,
    Ongame,
    Addressbook,
    Invite,
    InfoMessage,
}
