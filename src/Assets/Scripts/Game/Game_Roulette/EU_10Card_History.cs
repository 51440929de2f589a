public class EU_10Card_History : Wheel_History
{
    public static EU_10Card_History Inst;

    void Awake()
    {
        Inst = this;
    }
}
