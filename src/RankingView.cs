/// <summary>
/// The ranking list: the top rankers when opened, or the players a search finds.
/// </summary>
public class RankingView : BaseView<RankingView, UserRankData, RankingItem>
{
	public UIInput SearchInput;

	public override void Open()
	{
		base.Open();
		SOUWebService.Inst.GetRankingViewDataAsync();
	}

	public void OnSearch()
	{
		SOUWebService.Inst.GetRankingViewDataAsyncBySearch(SearchInput.value);
	}
}
