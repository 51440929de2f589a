public class Fun_Manager : Wheel_Manager
{
    public static Fun_Manager Inst;

    public string GameID, Win_Number;

    void Awake()
    {
        Inst = this;
    }
}
