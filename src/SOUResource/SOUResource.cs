/*
 * Declares completion callback signatures for user deletion, collection, group score, platform,
 * service and inquiry operations. Each takes an untyped sender and an args object specific to its
 * operation, following the .NET event-handler shape.
 */
namespace SOUResource {
    public delegate void DeleteUserInfoCompletedEventHandler(object sender, DeleteUserInfoCompletedEventArgs args);
    public delegate void GetCollectInfoListCompletedEventHandler(object sender, GetCollectInfoListCompletedEventArgs args);
    /// <summary>
    /// The name-and-score and score-only callbacks differ only in args type, so a handler for one
    /// does not fit the other.
    /// </summary>
    public delegate void GetGroupScoreAndNameDataCompletedEventHandler(object sender, GetGroupScoreAndNameDataCompletedEventArgs args);
    public delegate void GetGroupScoreDataCompletedEventHandler(object sender, GetGroupScoreDataCompletedEventArgs args);
    public delegate void GetMaxScoreGroupEventByUserCompletedEventHandler(object sender, GetMaxScoreGroupEventByUserCompletedEventArgs args);
    public delegate void GetPlatformInfoListCompletedEventHandler(object sender, GetPlatformInfoListCompletedEventArgs args);
    public delegate void GetServiceInfoListCompletedEventHandler(object sender, GetServiceInfoListCompletedEventArgs args);
    public delegate void SouUserInquiryCompletedEventHandler(object sender, SouUserInquiryCompletedEventArgs args);
    public delegate void UpdateGroupScoreByGMCompletedEventHandler(object sender, UpdateGroupScoreByGMCompletedEventArgs args);
}
