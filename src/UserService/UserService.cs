/*
 * Declares completion callback signatures for basic-value, attendance, episode, mini icon, ticket,
 * achievement, collection and friend operations. Each takes an untyped sender followed by an args
 * object specific to its operation, in the standard .NET event-handler form.
 */
namespace UserService {
    public delegate void ApplyBasicValueByUserCompletedEventHandler(object sender, ApplyBasicValueByUserCompletedEventArgs args);
    public delegate void CheckAttendenceEventCompletedEventHandler(object sender, CheckAttendenceEventCompletedEventArgs args);
    /// <summary>
    /// The ByUser and NotUser episode callbacks have distinct args types, so neither handler fits
    /// the other.
    /// </summary>
    public delegate void CheckEpisodeDataByUserCompletedEventHandler(object sender, CheckEpisodeDataByUserCompletedEventArgs args);
    public delegate void CheckEpisodeDataNotUserCompletedEventHandler(object sender, CheckEpisodeDataNotUserCompletedEventArgs args);
    public delegate void CheckMiniIconByUserCompletedEventHandler(object sender, CheckMiniIconByUserCompletedEventArgs args);
    public delegate void CheckTicketByUserCompletedEventHandler(object sender, CheckTicketByUserCompletedEventArgs args);
    /// <summary>
    /// The achievement-list and missing-achievement callbacks also differ in args type, despite
    /// their related names.
    /// </summary>
    public delegate void CheckUserAchievementListByUserCompletedEventHandler(object sender, CheckUserAchievementListByUserCompletedEventArgs args);
    public delegate void CheckUserAchivementOfDontHaveCompletedEventHandler(object sender, CheckUserAchivementOfDontHaveCompletedEventArgs args);
    public delegate void CheckUserCollectByCollectCompletedEventHandler(object sender, CheckUserCollectByCollectCompletedEventArgs args);
    public delegate void CheckUserFriendOfAuthCompletedEventHandler(object sender, CheckUserFriendOfAuthCompletedEventArgs args);
}
