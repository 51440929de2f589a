/// <summary>
/// Binds the shared wheel game flow (Wheel_Manager) to the SINGLE_CHANCE requests built by
/// SocketEventManager. It sends result data to Spintowin_History, and its congratulation popup to
/// Spintowin_Congratulation. Sounds split by clip: clip 1 goes to the sound manager's spin player
/// and every other clip to its general player. Inst is set before the base Awake runs, and each
/// override only builds an envelope or forwards a call.
/// </summary>
public class Spintowin_Manager : Wheel_Manager
{
    public static Spintowin_Manager Inst;

    protected override void Awake()
    {
        Inst = this;
        base.Awake();
    }

    protected override JSONObject GAME_INFO() { return SocketEventManager.Inst.SINGLE_CHANCE_GAME_INFO(true); }
    protected override JSONObject PLACE_BET(int betValue, string card) { return SocketEventManager.Inst.SINGLE_CHANCE_PLACE_BET(betValue, card); }
    protected override JSONObject AUTO_ON_OFF(bool ac) { return SocketEventManager.Inst.SINGLE_CHANCE_AUTO_ON_OFF(ac); }
    protected override JSONObject REPEAT_BET() { return SocketEventManager.Inst.SINGLE_CHANCE_REPEAT_BET(); }
    protected override JSONObject CLOSE() { return SocketEventManager.Inst.SINGLE_CHANCE_CLOSE_GAME(); }
    protected override JSONObject CLAIM_TICKET(string ticketID) { return SocketEventManager.Inst.SINGLE_CHANCE_CLAIM(ticketID); }
    protected override void SET_HISTO(JSONObject data) { Spintowin_History.Inst.SET_HISTO(data); }
    protected override void PlaySFX(int clip)
    {
        if (clip == 1) Spintowin_SoundManager.Inst.PlaySFX_SPIN(clip); else Spintowin_SoundManager.Inst.PlaySFX(clip);
    }

    protected override void OPEN_CONGRATS(string amount) { Spintowin_Congratulation.Inst.OPEN_CONGRATS(amount); }
    protected override void CLOSE_CONGRATS() { Spintowin_Congratulation.Inst.CLOSE_CONGRATS(); }
}
