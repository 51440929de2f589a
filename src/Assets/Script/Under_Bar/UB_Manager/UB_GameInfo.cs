public class UB_GameInfo : Wheel_GameInfo
{
    public static UB_GameInfo Inst;

    void Awake()
    {
        Inst = this;
    }
}
