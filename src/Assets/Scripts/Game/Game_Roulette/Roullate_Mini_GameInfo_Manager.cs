public class Roullate_Mini_GameInfo_Manager : Wheel_GameInfo
{
    public static Roullate_Mini_GameInfo_Manager Inst;

    void Awake()
    {
        Inst = this;
    }
}
