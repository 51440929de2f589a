/// <summary>
/// Gives the shared result strip (Wheel_History) its own prefs key and card sprite folder,
/// reachable through Inst.
/// </summary>
public class UB_History : Wheel_History
{
    public static UB_History Inst;

    protected override string Prefs_Key { get { return "LastHistUB_Data"; } }
    protected override string Sprite_Path { get { return "UnderBahar/CenterCardAnimation/"; } }

    void Awake()
    {
        Inst = this;
    }
}
