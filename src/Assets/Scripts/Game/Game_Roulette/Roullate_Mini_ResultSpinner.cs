/// <summary>
/// The shared result wheel, made reachable through Inst once awake.
/// </summary>
public class Roullate_Mini_ResultSpinner : Wheel_ResultSpinner
{
    public static Roullate_Mini_ResultSpinner Inst;

    void Awake()
    {
        Inst = this;
    }
}
