public class Roullate_0_GameInfo_Manager : Wheel_GameInfo
{
    public static Roullate_0_GameInfo_Manager Inst;

    void Awake()
    {
        Inst = this;
    }
}
