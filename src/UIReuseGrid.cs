using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A grid of reused rows: the row at each index is rebound to the data at that index, rows past
/// the data are hidden, and new rows are made from CellPrefab only when the data outgrow them.
/// </summary>
public class UIReuseGrid : UIGrid
{
	public GameObject CellPrefab;

	List<IReuseCellData> Datas = new List<IReuseCellData>();
	List<UIReuseScrollViewCell> Cells = new List<UIReuseScrollViewCell>();

	public void ClearItem()
	{
		Datas.Clear();
	}

	public void AddItem(IReuseCellData data, bool isReposition)
	{
		data.Index = Datas.Count;
		Datas.Add(data);
		if (isReposition)
			UpdateAllCellData();
	}

	public void RemoveItem(IReuseCellData data, bool isReposition)
	{
		Datas.Remove(data);
		for (int i = 0; i < Datas.Count; i++)
			Datas[i].Index = i;
		if (isReposition)
			UpdateAllCellData();
	}

	public void UpdateAllCellData()
	{
		for (int i = 0; i < Datas.Count; i++)
		{
			if (i == Cells.Count)
				Cells.Add(NGUITools.AddChild(cachedGameObject, CellPrefab).GetComponent<UIReuseScrollViewCell>());
			Cells[i].gameObject.SetActive(true);
			Cells[i].UpdateData(Datas[i]);
		}
		for (int i = Datas.Count; i < Cells.Count; i++)
			Cells[i].gameObject.SetActive(false);
		Reposition();
	}
}
