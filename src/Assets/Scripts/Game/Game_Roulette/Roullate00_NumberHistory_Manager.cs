public class Roullate00_NumberHistory_Manager : Wheel_History
{
    public static Roullate00_NumberHistory_Manager Inst;

    void Awake()
    {
        Inst = this;
    }
}
