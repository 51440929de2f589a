public class Roullate_0_Manager : Wheel_Manager
{
    public static Roullate_0_Manager Inst;

    void Awake()
    {
        Inst = this;
    }
}
