/*
 * A serializable ranking entry holding position, score, rank tier and nickname.
 */
using System;
using UnityEngine;
[Serializable]
public struct UserRankData {
    public int Ranking;
    public int RankScore;
    public BattleRankType Rank;
    public string NickName;
}
