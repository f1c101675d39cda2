/*
 * Declares completion callback signatures for attendance, server state, shop, notice, nickname,
 * shard, UI and gift box operations. Each takes an untyped sender followed by an
 * operation-specific args object, in the standard .NET event-handler form.
 */
namespace SouGameService {
    public delegate void CheckAttendenceRewardCompletedEventHandler(object sender, CheckAttendenceRewardCompletedEventArgs args);
    public delegate void CheckServerStateCompletedEventHandler(object sender, CheckServerStateCompletedEventArgs args);
    public delegate void CheckShopItemListCompletedEventHandler(object sender, CheckShopItemListCompletedEventArgs args);
    public delegate void CheckSouNoticeDataCompletedEventHandler(object sender, CheckSouNoticeDataCompletedEventArgs args);
    public delegate void CheckUserNickNameCompletedEventHandler(object sender, CheckUserNickNameCompletedEventArgs args);
    /// <summary>
    /// The all-shards and one-shard callbacks carry distinct args types, so their handlers must be
    /// written separately.
    /// </summary>
    public delegate void GetAllShardDataCompletedEventHandler(object sender, GetAllShardDataCompletedEventArgs args);
    public delegate void GetOneShardDataCompletedEventHandler(object sender, GetOneShardDataCompletedEventArgs args);
    public delegate void GarlaniaUICompletedEventHandler(object sender, GarlaniaUICompletedEventArgs args);
    public delegate void InsertUserGiftBoxByEventCompletedEventHandler(object sender, InsertUserGiftBoxByEventCompletedEventArgs args);
    /// <summary>
    /// The server state check above and this update use different args types, even though both
    /// concern server state.
    /// </summary>
    public delegate void UpdateServerStateCompletedEventHandler(object sender, UpdateServerStateCompletedEventArgs args);
    public delegate void UpdateSouNoticeCompletedEventHandler(object sender, UpdateSouNoticeCompletedEventArgs args);
}
