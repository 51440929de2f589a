public class UB_History : Wheel_History
{
    public static UB_History Inst;

    void Awake()
    {
        Inst = this;
    }
}
