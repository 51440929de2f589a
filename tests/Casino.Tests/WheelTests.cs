/*
 * Runs the same checks over six wheel games, each given as a lobby button and a scene name,
 * through a live Session. M always reads the current Wheel_Manager, so every test reaches
 * whichever game is open. Requests gives each scene's server request prefix, which the tests join
 * to WIN, START_SPIN or GAME_HISTORY to look up replies. Prints names the scenes whose bets print
 * a ticket. Join and UntilBetting set up each test, and BetOnEveryNumber builds on them to force a
 * winning bet. The last two tests cover behaviour that only Spin to Win and Fun Target have.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Casino.Tests
{
    /// <summary>The wheel games (Spin to Win, Fun Target, the four roulettes), through the host's scenes and the server stand-in.</summary>
    public class WheelTests
    {
        /// <summary>
        /// Each pair is the lobby button that opens a game and the scene it loads; every theory
        /// below runs once per pair.
        /// </summary>
        public static readonly TheoryData<string, string> Games = new TheoryData<string, string>
        {
            { "BtnSpintoWin", "SpinToWin" }, { "BtnFunTarget", "FunTarget" }, { "BtnRoullate00", "Roulate_00" },
            { "BtnRoullate0", "Roulate_0" }, { "BtnRoullate_Mini", "Roulate_Mini" }, { "BtnEuropianRoullate", "European_Roullate" }
        };

        /// <summary>
        /// A property rather than a stored field, so it follows the game currently loaded in each
        /// test.
        /// </summary>
        static Wheel_Manager M { get { return Wheel_Manager.Current; } }

        /// <summary>The games whose bet replies print a ticket.</summary>
        static bool Prints(string scene) { return scene == "SpinToWin" || scene == "FunTarget" || scene == "Roulate_00"; }

        /// <summary>
        /// Maps a scene to the prefix of its server request names. Any scene not listed, here
        /// European_Roullate, falls to the default prefix.
        /// </summary>
        static string Requests(string scene)
        {
            switch (scene)
            {
                case "SpinToWin": return "SINGLE_CHANCE_";
                case "FunTarget": return "SINGLE_CHANCE_3D_";
                case "Roulate_00": return "ROULETTE_";
                case "Roulate_0": return "ROULETTE_ZERO_";
                case "Roulate_Mini": return "ROULETTE_ZERO_3D_";
                default: return "ROULETTE_EUROPEAN_";
            }
        }

        /// <summary>
        /// The wheel games label their game id differently from Triple Chance, hence the separate
        /// expected label.
        /// </summary>
        static Session Join(string button, string scene, int round = 14) { return Session.Game(button, scene, "TxtGameID: GAME ID : ", round, 2); }

        static void UntilBetting(Session s)
        {
            // The && stops at a counter that does not parse, so unparsable text counts as not yet
            // betting. The wait lasts up to 30 seconds for at least 11 seconds left.
            s.Until(() => M.CLICK_ACTION && int.TryParse(M.TXT_Timer_Counter.text, out int t) && t >= 11, "betting", 30);
        }

        static void BetOnEveryNumber(Session s)
        {
            UntilBetting(s);
            // Iterating over a copy keeps the loop valid even if a click changes AllBox_LIST.
            // Covering every box means the round's result always lands on a bet.
            foreach (Wheel_Number_Hendler box in M.AllBox_LIST.ToList()) s.Do("click Board/" + box.name);
            s.Do("click BTN_BET");
            s.UntilShown("Bet successfully placed");
        }

        [Theory, MemberData(nameof(Games))]
        public void Join_shows_the_board_and_the_last_ten_results(string button, string scene)
        {
            using (Session s = Join(button, scene))
            {
                Assert.Contains("Txt_UserName: Welcome,demo", s.Show());
                Assert.Equal("1000", M.TxtTotalBalance.text);
                Assert.NotEqual("", M.Txt_DROW_TIME.text);
                // History lines are paths of the form History/HistN/…; taking the distinct second
                // segment counts the history entries shown, which must be ten.
                Assert.Equal(10, s.Show().Split('\n').Where(l => l.StartsWith("History/Hist")).Select(l => l.Split('/')[1]).Distinct().Count());
            }
        }

        [Theory, MemberData(nameof(Games))]
        public void Bets_are_sent_with_the_chip_value_and_repeated_next_round(string button, string scene)
        {
            using (Session s = Join(button, scene))
            {
                UntilBetting(s);
                M.Selected_Bet_Amount = 50;
                // At a 50 chip, 5 gets 50 and 7 gets 100 less 50 from the right click, 100 in all,
                // so the wallet goes from 1000 to 900.
                s.Do("click Board/5");
                s.Do("click Board/7");
                s.Do("click Board/7");
                s.Do("rclick Board/7");
                s.Do("click BTN_BET");
                s.UntilShown("TxtAdminText: Bet successfully placed");
                s.Until(() => GS.Inst._userData.TotalChips == 900, "the charge");
                // Roulate_00 alone is checked for the ticket total it keeps on the manager.
                if (scene == "Roulate_00") s.Until(() => M.Last_Total_PlayAmount == 100, "the ticket's total");
                if (Prints(scene)) s.Until(() => (s.Printed() ?? "").Contains("total_bet_amount: 100"), "the ticket printed with the bet's total");
                s.Until(() => !M.CLICK_ACTION, "the round to close", 20);
                UntilBetting(s);
                // With printing off and the ten-second flag on, repeat alone places last round's
                // board, charging another 100 (900 to 800).
                GS.Inst.Print_V = false;
                GS.Inst.Last_10Sec_Bet = true;
                s.Do("click BTN_REPET");
                s.Until(() => GS.Inst._userData.TotalChips == 800, "the repeated bet");
                Assert.Contains("5/BetBox/Txt_MyBet: 50", s.Show());
                // The second argument is the reply expected back from the click, since the bet
                // button is disabled once the board is placed.
                s.Do("click BTN_BET", "BTN_BET is not interactable");
                s.Until(() => int.Parse(M.TXT_Timer_Counter.text) < 10, "ten seconds left, when the board is not sent again");
                s.Do("wait 0.5");
                // Still 800 after ten seconds remain shows the repeated board was not sent a
                // second time.
                Assert.Equal(800, GS.Inst._userData.TotalChips);
            }
        }

        [Theory, MemberData(nameof(Games))]
        public void A_round_spins_to_the_number_and_pays_a_bet_on_every_number(string button, string scene)
        {
            using (Session s = Join(button, scene))
            {
                BetOnEveryNumber(s);
                s.Until(() => M.TxtWinChips.text != "WIN : ₹ 0", "the win", 25);
                // The shown win must match win_amount from the game's own WIN reply.
                Assert.Equal("WIN : ₹ " + s.Got(Requests(scene) + "WIN", "win_amount"), M.TxtWinChips.text);
                // The animator named after the winning number switches on when the wheel stops
                // there.
                s.Until(() => GameObject.Find(M.Win_wheel_Number + "WinAnim").GetComponent<Animator>().enabled, "the wheel on the number", 20);
                // Only these two scenes have a ResultWheel, whose number must equal win_card from
                // the START_SPIN reply.
                if (scene == "Roulate_00" || scene == "Roulate_Mini")
                    Assert.Equal(s.Got(Requests(scene) + "START_SPIN", "win_card"), GameObject.Find("ResultWheel").GetComponent<Wheel_ResultSpinner>().TxtResult_Number.text);
            }
        }

        [Theory, MemberData(nameof(Games))]
        public void Info_panel_lists_cancels_claims_and_prints(string button, string scene)
        {
            using (Session s = Join(button, scene, 20))
            {
                UntilBetting(s);
                s.Do("click Board/3");
                s.Do("click BTN_BET");
                s.UntilShown("Bet successfully placed");
                s.Do("click BTN_INFO");
                s.UntilShown("TxtTick_ID: ");
                // One click on one box bets exactly one chip, so the ticket's total equals the
                // selected chip value.
                Assert.Contains("total_bet_amount: " + M.Selected_Bet_Amount, s.ReprintTicket());
                s.Do("click BTN_ALLCLAIM");
                s.UntilShown("MSG: TICKET ALL CLAIM ERROR | No winning ticket to claim.");
                s.Do("click MSG_OK");
                s.Do("click BTN_CENCEL");
                s.UntilShown("Txt_Status: Canceled");
                s.Until(() => GS.Inst._userData.TotalChips == 1000, "the refund");
                s.Do("click CLICK_GAME_REPORT");
                s.UntilShown("TxtName: demo");
                s.Do("click CLICK_GAME_RESULT");
                s.Until(() => !s.Show().Contains("TxtName: demo"), "the result rows");
                s.RefreshAndViewResults(Requests(scene) + "GAME_HISTORY");
                s.Do("click CLOSE_INFO_SCREEN");
                // A closed info panel has an x scale of 0.
                s.Until(() => M.Info_Screen.transform.localScale.x == 0, "the panel closed");
            }
        }

        [Theory, MemberData(nameof(Games))]
        public void Ticket_claim_and_auto_claim_pay_a_winning_ticket(string button, string scene)
        {
            using (Session s = Join(button, scene))
            {
                BetOnEveryNumber(s);
                s.Do("click BTN_INFO");
                s.UntilShown("TxtTick_ID: ");
                // "TxtTick_ID: " is 12 characters long, so Substring(12) leaves just the ticket
                // number.
                string ticket = s.Show().Split('\n').First(l => l.StartsWith("TxtTick_ID: ")).Substring(12);
                s.Do("click CLOSE_INFO_SCREEN");
                s.Until(() => M.TxtWinChips.text != "WIN : ₹ 0", "the win", 25);
                double before = GS.Inst._userData.TotalChips;
                s.Do("type InputTicket_Text " + ticket);
                s.Do("click BTN_TICKET_CLAIM");
                // The manual claim must raise the wallet above the total read after the win.
                s.Until(() => GS.Inst._userData.TotalChips > before, "the claim in the wallet");
                s.Do("toggle Toggle_AC on");
                BetOnEveryNumber(s);
                double after = GS.Inst._userData.TotalChips;
                // Once the auto claim toggle is on, the next win is credited with no claim click.
                s.Until(() => GS.Inst._userData.TotalChips > after, "the win credited at once", 25);
            }
        }

        [Theory, MemberData(nameof(Games))]
        public void Close_and_wallet_push(string button, string scene)
        {
            using (Session s = Join(button, scene))
            {
                s.Admin("wallet demo 640");
                s.Until(() => M.TxtTotalBalance.text == "640", "the wallet push");
                s.Do("click BTN_CLOSE");
                s.Until(() => s.Scene == "Home", "Home");
            }
        }

        /// <summary>
        /// Only three games are given a block key, and each key is the name the admin command uses
        /// for that game.
        /// </summary>
        [Theory, InlineData("BtnSpintoWin", "SpinToWin", "single_chance"), InlineData("BtnFunTarget", "FunTarget", "single_chance_3d"), InlineData("BtnRoullate00", "Roulate_00", "roulette")]
        public void A_game_block_closes_the_game_and_keeps_it_shut(string button, string scene, string key)
        {
            using (Session s = Join(button, scene))
            {
                s.Admin("block " + key);
                s.Until(() => s.Scene == "Home", "the block closing the game");
                s.Do("wait 0.2");
                // Reopening a blocked game from Home must show the block message instead.
                s.Do("click " + button);
                Assert.Contains("MSG: GAME BLOCK | This game is blocked.!", s.Show());
            }
        }

        [Fact]
        public void Spin_to_win_chips_grow_on_hover_and_a_refused_bet_shows_the_server_message()
        {
            using (Session s = Join("BtnSpintoWin", "SpinToWin", 25))
            {
                GameObject chip = Engine.AllObjects().First(g => g.name == "50" && g.transform.parent.name == "Chips");
                Assert.Equal(1f, chip.transform.localScale.x);
                s.Do("hover Chips/50");
                s.Do("wait 0.3");
                // Hovering a chip grows it from 1 to 1.2 within 0.3 seconds, compared to three
                // decimal places.
                Assert.Equal(1.2f, chip.transform.localScale.x, 3);
                UntilBetting(s);
                s.Do("click Chips/50");
                Assert.Equal(50, M.Selected_Bet_Amount);
                s.Do("click Board/6");
                // The wallet is emptied after the chip is placed, so the bet itself must be
                // refused with the server's message.
                s.Admin("wallet demo 0");
                s.Until(() => GS.Inst._userData.TotalChips == 0, "the emptied wallet");
                s.Do("click BTN_BET");
                s.UntilShown("MSG: PLACE BET ERROR | Insufficient balance please top up your wallet.");
            }
        }

        [Fact]
        public void Fun_target_cancels_the_rounds_bet_from_the_board()
        {
            using (Session s = Join("BtnFunTarget", "FunTarget", 20))
            {
                UntilBetting(s);
                s.Do("click Board/4");
                s.Do("click BTN_BET");
                // One click at the default chip takes 10, from 1000 to 990.
                s.Until(() => GS.Inst._userData.TotalChips == 990, "the charge");
                s.Do("click BTN_CENCEL_BET");
                s.Until(() => GS.Inst._userData.TotalChips == 1000, "the refund");
                s.Do("click BTN_BET");
                // After the cancel refunds the 10, the bet button works again and charges the same
                // 10.
                s.Until(() => GS.Inst._userData.TotalChips == 990, "the board open again");
            }
        }
    }
}
