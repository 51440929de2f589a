public class Roullate_Mini_Manager : Wheel_Manager
{
    public static Roullate_Mini_Manager Inst;

    void Awake()
    {
        Inst = this;
    }
}
