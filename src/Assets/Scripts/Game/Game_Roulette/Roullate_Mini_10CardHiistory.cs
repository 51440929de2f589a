public class Roullate_Mini_10CardHiistory : Wheel_History
{
    public static Roullate_Mini_10CardHiistory Inst;

    void Awake()
    {
        Inst = this;
    }
}
