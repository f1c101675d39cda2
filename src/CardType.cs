/// <summary>
/// Values count up from None as 0 in listed order, so Charge is 9. Add new members only at the end.
/// </summary>
public enum AbilityType
{
    None,
    //시각불능
    AntiVision,
    //액셀카드(2회 공격)
    DoubleAttack,
    //독(유닛, 마법, 스킬)
    Poison,
    //마나 생성
    CreateMana,
    //부활
    Revive,
    //수호
    Guard,
    //데미지 감소
    DamageReduction,
    //데미지 증가
    DamageIncrease,
    //충전
    Charge
}

public enum ActiveSkillType
{
    None,
    //유닛 소환 비용 감소
    UHandCostDecrease,
    //마법 비용 감소
    MHandCostDecrease,
    //핸드 비용 감소
    HandCostDecrease,
    //유닛 데미지(All)
    UnitDamage,
    //공백
    Empty,
    //유닛 버프
    UnitBuff,
    //비용 베기
    CostSlash
}

public enum DebuffType
{
    None,
    //독
    Poison
}

public enum EffectType
{
    None,
    //공격당했을 때
    Attack,
    //사망했을 때
    Death,
    //플레이어 데미지 받았을 때
    PlayerDamage
}
