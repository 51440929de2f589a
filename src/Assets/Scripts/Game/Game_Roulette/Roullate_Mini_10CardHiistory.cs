/// <summary>
/// Points the shared result strip at its own prefs key and the Roulette sprite folder, through
/// Inst.
/// </summary>
public class Roullate_Mini_10CardHiistory : Wheel_History
{
    public static Roullate_Mini_10CardHiistory Inst;

    protected override string Prefs_Key { get { return "LastHistRMini_Data"; } }
    protected override string Sprite_Path { get { return "Roulette/"; } }

    void Awake()
    {
        Inst = this;
    }
}
