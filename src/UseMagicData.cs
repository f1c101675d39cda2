/// <summary>
/// A spell used: card, cost and target, sent to the other player.
/// </summary>
public class UseMagicData
{
	public int sn;
	public int useCost;
	public TargetPanelData TPData;
	public int[] tPos;
	public bool isReverse;
	public int reverseNum;
	public bool isDisturb;

	public UseMagicData() { }

	public UseMagicData(int sn, int useCost, TargetPanelData tpData, int[] tPos)
	{
		this.sn = sn;
		this.useCost = useCost;
		TPData = tpData;
		this.tPos = tPos;
	}
}
