/// <summary>
/// Sword and Arrow override the abstract Weapon.Attack, and Hammer and Whip implement IWeapon's
/// Attack; each Attack only logs its weapon's name. AbstractTest.Awake shows how copying arrays and
/// reassigning strings behave.
/// </summary>
public abstract class Weapon
{
	public abstract void Attack();
}

public class Sword : Weapon
{
    public override void Attack()
    {
        UnityEngine.Debug.Log("Sword Attack!");
    }
}

public class Arrow : Weapon
{
    public override void Attack()
    {
        UnityEngine.Debug.Log("Arrow Attack!");
    }
}

public class Hammer : IWeapon
{

    public void Attack()
    {
        UnityEngine.Debug.Log("Hammer Attack!");
    }
}

public class Whip : IWeapon
{

    public void Attack()
    {
        UnityEngine.Debug.Log("Whip Attack!");
    }
}


public class AbstractTest : UnityEngine.MonoBehaviour
{
   private void Awake()
    {
        int[] x = new int[] {1,2,3,4 };
        int[] y = new int[x.Length];
        // CopyTo copies the element values into y, so the writes below change only y and x stays
        // {1,2,3,4}.
        x.CopyTo(y, 0);
        y[0] = 99;
        y[1] = 89;


        string s = "cc";
        string x2 = s;
        // This makes x2 refer to a new string and leaves s unchanged, so the logs print "cc" then
        // "ffff".
        x2 = "ffff";
        UnityEngine.Debug.Log(s);
        UnityEngine.Debug.Log(x2);

    }
}
