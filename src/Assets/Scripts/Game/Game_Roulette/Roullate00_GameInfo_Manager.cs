public class Roullate00_GameInfo_Manager : Wheel_GameInfo
{
    public static Roullate00_GameInfo_Manager Inst;

    void Awake()
    {
        Inst = this;
    }
}
