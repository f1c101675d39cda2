/// <summary>
/// A unit's active skill, copied with its card data.
/// </summary>
public class ActiveSkill
{
	public ActiveSkillType Type;

	public ActiveSkill(ActiveSkillType type)
	{
		Type = type;
	}

	public object Clone()
	{
		return MemberwiseClone();
	}
}
