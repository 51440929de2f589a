public class EU_Manager : Wheel_Manager
{
    public static EU_Manager Inst;

    void Awake()
    {
        Inst = this;
    }
}
