/// <summary>
/// The shared result wheel, made reachable through Inst once awake.
/// </summary>
public class Roullate00_Result_Spinner : Wheel_ResultSpinner
{
    public static Roullate00_Result_Spinner Inst;

    void Awake()
    {
        Inst = this;
    }
}
