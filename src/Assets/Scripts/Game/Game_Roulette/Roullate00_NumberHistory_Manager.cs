/// <summary>
/// Points the shared result strip at the Roulette 00 prefs key and the Roulette sprite folder,
/// through Inst.
/// </summary>
public class Roullate00_NumberHistory_Manager : Wheel_History
{
    public static Roullate00_NumberHistory_Manager Inst;

    protected override string Prefs_Key { get { return "LastHistR00_Data"; } }
    protected override string Sprite_Path { get { return "Roulette/"; } }

    void Awake()
    {
        Inst = this;
    }
}
