using CasinoHost;
using UnityEngine;
using Xunit;

namespace Casino.Tests
{
    public class ShellTests
    {
        [Fact]
        public void Login_opens_home_with_name_and_chips_and_remembers_the_password()
        {
            using (Session s = new Session())
            {
                // Remember is toggled on before logging in, so the login stores the name and
                // password.
                s.Do("toggle Rem_Pass_Toggle on");
                s.Login();
                string shown = s.Show();
                Assert.Contains("TxtUserName: ,demo", shown);
                Assert.Contains("TxtTotalChips: 1000", shown);
                // Boots the host again against the address in the CASINO_SERVER environment
                // variable; the stored name and password must come back filled in.
                Host.Boot(SocketUrl());
                s.Until(() => s.Scene == "Login", "the next start");
                s.UntilShown("Input_UserName: [demo]");
                Assert.Contains("Input_Password: [demo123]", s.Show());
                Assert.True(((UnityEngine.UI.Toggle)SceneKit.Get(LoginHendler.Inst, "Rem_Pass_Toggle")).isOn);
                // Turning remember off and logging in again clears what was stored, so after the
                // following boot no Input_ line appears in the shown text.
                s.Do("toggle Rem_Pass_Toggle off");
                s.Do("click LOGIN");
                s.Until(() => s.Scene == "Home", "Home");
                Host.Boot(SocketUrl());
                s.Until(() => s.Scene == "Login", "the start after that");
                // A short wait lets the Login scene draw before the check.
                s.Do("wait 0.2");
                Assert.DoesNotContain("Input_", s.Show());
            }
        }

        [Fact]
        public void Wrong_password_shows_the_server_message_and_forgets_the_stored_one()
        {
            using (Session s = new Session())
            {
                // A stored password is planted first, so the test can see the failed login delete
                // the userpass key.
                PlayerPrefs.SetString("userpass", "old");
                s.Do("type Input_UserName demo");
                s.Do("type Input_Password nope");
                s.Do("click LOGIN");
                s.UntilShown("MSG: LOGIN | Invalid user name or password.");
                Assert.Equal("Login", s.Scene);
                Assert.False(PlayerPrefs.HasKey("userpass"));
            }
        }

        [Fact]
        public void Blocked_or_stopped_games_do_not_open()
        {
            using (Session s = new Session())
            {
                // The game is blocked before login, so Home already knows of the block when
                // BtnSorat is clicked.
                s.Admin("block lucky_sorat");
                s.Login();
                s.Do("click BtnSorat");
                // The block message appears at once with no server round trip, unlike the game
                // stop below, which must be waited for.
                Assert.Contains("MSG: GAME BLOCK | This game is blocked.!", s.Show());
                s.Do("click MSG_OK");
                s.Admin("gamestop on");
                s.Do("click BtnLuckyCard_16");
                s.UntilShown("MSG: GAME STOP | Game is currently unavailable please try again later.!");
                // A stopped game leaves the player at Home.
                Assert.Equal("Home", s.Scene);
            }
        }

        [Fact]
        public void Report_figures_come_from_the_users_tickets()
        {
            // 20 s rounds leave time to bet before closing.
            using (Session s = new Session(20))
            {
                s.Login();
                s.Do("click BtnSorat");
                s.Until(() => s.Scene == "Sorat", "the game");
                s.Until(() => Sorat_Manager.Inst.CLICK_ACTION && int.TryParse(((UnityEngine.UI.Text)SceneKit.Get(SceneKit.Get(Sorat_Manager.Inst, "TimerHendler"), "TXT_Timer_Counter")).text, out int t) && t >= 11, "betting", 30);
                // Two Sorat boxes at 10 each make up the 20 played.
                s.Do("click 4");
                s.Do("click 5");
                s.Do("click BTN_BET");
                s.UntilShown("Bet successfully placed");
                s.Do("click BTN_CLOSE");
                s.Until(() => s.Scene == "Home", "Home");
                s.Do("wait 0.2");
                s.Do("click Open_Report");
                s.UntilShown("Txt_Play: 20");
                string shown = s.Show();
                Assert.Contains("Txt_End: 20", shown);
                // The commission of 0.4 is 2% of 20, and the net 19.6 is 20 - 0.4.
                Assert.Contains("Txt_Comm: 0.4", shown);
                Assert.Contains("Txt_NTP: 19.6", shown);
                // Empties the print folder first, so the next Printed call returns only the
                // report.
                s.Printed();
                s.Do("click Print_Report");
                string text = s.Printed();
                Assert.Contains("user_name: demo", text);
                Assert.Contains("ntp_amount: 19.6", text);
                s.Do("click CLICK_FROM_CALANDR");
                s.Do("click MonthNext");
                // MonthNext in the From calendar moves the shown month one ahead of today's.
                Assert.Contains("_monthNumText: " + System.DateTime.Now.AddMonths(1).Month, s.Show());
                s.PickLastMonth();
                System.DateTime month = System.DateTime.Now.AddMonths(-1);
                // Both dates show as day/month/year without leading zeros, on day 1 of last month.
                Assert.Contains("TxtFrom_CAL: 1/" + month.Month + "/" + month.Year, s.Show());
                Assert.Contains("Txt_To_CAL: 1/" + month.Month + "/" + month.Year, s.Show());
                s.Do("click CLICL_VIEW");
                // Last month holds none of this session's tickets, so the played total falls to 0.
                s.UntilShown("Txt_Play: 0");
            }
        }

        [Fact]
        public void Change_password_checks_its_fields_then_resets_on_the_server()
        {
            using (Session s = new Session())
            {
                s.Login();
                s.Do("click Open_ChangePass_SC");
                // The checks run in order: the current password first, then new and confirm, then
                // whether they match. Only after that does the server check the current password.
                s.Do("click Btn_ChangePassword");
                Assert.Contains("Please enter your current password.!", s.Show());
                s.Do("type Input_OldPass wrong");
                s.Do("click Btn_ChangePassword");
                Assert.Contains("Please enter new or confirm password.!", s.Show());
                s.Do("type Input_NewPass abc1");
                s.Do("type Input_ConfPass abc2");
                s.Do("click Btn_ChangePassword");
                Assert.Contains("New password and confirm password not match.!", s.Show());
                s.Do("type Input_ConfPass abc1");
                s.Do("click Btn_ChangePassword");
                s.UntilShown("MSG: RESET PASSWORD ERROR | Your current password is wrong.");
                s.Do("click MSG_OK");
                s.Do("type Input_OldPass demo123");
                s.Do("click Btn_ChangePassword");
                s.UntilShown("MSG: PASSWORD RESET | Your password has been changed.");
                // A successful change closes the form.
                Assert.DoesNotContain("Input_NewPass", s.Show());
                s.Do("click MSG_OK");
                Host.Boot(SocketUrl());
                s.Until(() => s.Scene == "Login", "login again");
                // After a fresh boot the new password must log in; Login fails the test if Home
                // never opens.
                s.Login("demo", "abc1");
            }
        }

        static string SocketUrl() { return System.Environment.GetEnvironmentVariable("CASINO_SERVER"); }

        [Fact]
        public void Server_pushes_update_wallet_top_up_block_and_x_band()
        {
            using (Session s = new Session())
            {
                s.Login();
                s.Admin("wallet demo 750");
                s.UntilShown("TxtTotalChips: 750");
                s.Admin("topup demo 250");
                // The top-up shows its message and adds to the balance: 750 + 250 = 1000.
                s.UntilShown("TOP UP: Your wallet has been topped up. 250");
                s.UntilShown("TxtTotalChips: 1000");
                s.Admin("xband on");
                s.Until(() => GS.Inst.is_x_band, "x band");
                s.Admin("block andar_bahar");
                s.Until(() => GS.Inst.IsBlock_Game("andar_bahar"), "the block");
                // A block names one game only, so lucky_sorat stays open.
                Assert.False(GS.Inst.IsBlock_Game("lucky_sorat"));
                int beats = s.Count("hb");
                // The echo of the hb heartbeat must come back within 7 s, and the socket must
                // still be Running.
                s.Until(() => s.Count("hb") > beats, "the next heartbeat's echo", 7);
                Assert.Equal(SocketState.Running, SocketHandler.Inst._socketState);
                s.Admin("userblock demo");
                s.UntilShown("MSG: USER BLOCK | Your account has been blocked by the admin.");
                // A user block sends the player back to Login.
                s.Until(() => s.Scene == "Login", "back to Login");
            }
        }

        [Fact]
        public void Close_quits_the_program()
        {
            using (Session s = new Session())
            {
                s.Login();
                s.Do("click BTN_Close");
                // The close button only asks the engine to quit, so the test checks the flag
                // instead of the process ending.
                Assert.True(Engine.QuitRequested);
            }
        }
    }
}
