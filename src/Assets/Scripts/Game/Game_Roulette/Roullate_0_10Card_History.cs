/// <summary>
/// Points the shared result strip at its own prefs key and the Roulette sprite folder, through
/// Inst.
/// </summary>
public class Roullate_0_10Card_History : Wheel_History
{
    public static Roullate_0_10Card_History Inst;

    protected override string Prefs_Key { get { return "LastHistR0_Data"; } }
    protected override string Sprite_Path { get { return "Roulette/"; } }

    void Awake()
    {
        Inst = this;
    }
}
