public class Fun_Manager : Wheel_Manager
{
    public static Fun_Manager Inst;

    protected override void Awake()
    {
        Inst = this;
        base.Awake();
    }

    protected override JSONObject GAME_INFO() { return SocketEventManager.Inst.FUN_GAME_INFO(true); }
    protected override JSONObject PLACE_BET(int betValue, string card) { return SocketEventManager.Inst.FUN_PLACE_BET(betValue, card); }
    protected override JSONObject AUTO_ON_OFF(bool ac) { return SocketEventManager.Inst.FUN_AUTO_ON_OFF(ac); }
    protected override JSONObject REPEAT_BET() { return SocketEventManager.Inst.FUN_REPEAT_BET(); }
    protected override JSONObject CLOSE() { return SocketEventManager.Inst.FUN_CLOSE_GAME(); }
    protected override JSONObject CLAIM_TICKET(string ticketID) { return SocketEventManager.Inst.FUN_CLAIM(ticketID); }
    protected override void SET_HISTO(JSONObject data) { Fun_History.Inst.SET_HISTO(data); }
    internal string Win_Number { get { return Win_wheel_Number; } }

    protected override void PlaySFX(int clip)
    {
        if (clip == 1) Lucky12_SoundManager.Inst.PlaySFX_SPIN(clip); else Lucky12_SoundManager.Inst.PlaySFX(clip);
    }

    protected override void OPEN_CONGRATS(string amount) { Luky12_Congratulation.Inst.OPEN_CONGRATS(amount); }
    protected override void CLOSE_CONGRATS() { Luky12_Congratulation.Inst.CLOSE_CONGRATS(); }

    // Cancels this round's bet from the board.
    public void CLICK_CENCEL_BET()
    {
        PreeLoader.Inst.Show();
        SocketHandler.Inst.SendData(SocketEventManager.Inst.FUN_CANCEL_BET_BUTTON());
        Play_Plus = true;
        BetPlaced = false;
        DISABLE_BUTTON_AFTER_10SEC(true);
    }
}
