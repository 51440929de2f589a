public class EU_GameInfo : Wheel_GameInfo
{
    public static EU_GameInfo Inst;

    void Awake()
    {
        Inst = this;
    }
}
