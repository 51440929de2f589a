public class Roullate00_Manager : Wheel_Manager
{
    public static Roullate00_Manager Inst;

    void Awake()
    {
        Inst = this;
    }
}
