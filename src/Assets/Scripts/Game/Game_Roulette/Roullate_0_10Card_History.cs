public class Roullate_0_10Card_History : Wheel_History
{
    public static Roullate_0_10Card_History Inst;

    void Awake()
    {
        Inst = this;
    }
}
