/// <summary>
/// Points the shared result strip at its own prefs key and the Roulette sprite folder.
/// </summary>
public class EU_10Card_History : Wheel_History
{
    public static EU_10Card_History Inst;

    protected override string Prefs_Key { get { return "LastHistEU_Data"; } }
    protected override string Sprite_Path { get { return "Roulette/"; } }

    void Awake()
    {
        Inst = this;
    }
}
