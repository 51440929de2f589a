public class Spintowin_Manager : Wheel_Manager
{
    public static Spintowin_Manager Inst;

    public int Selected_Bet_Amount;

    void Awake()
    {
        Inst = this;
    }
}
