/// <summary>
/// The ranking list.
/// </summary>
public class RankingView : BaseView<RankingView, UserRankData, RankingItem>
{
}
