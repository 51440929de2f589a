/*
 * Drives the Andar Bahar scene through a CasinoHost Session, which clicks named objects, waits on
 * conditions, reads the shown text and counts server messages. Join enters the game from Home and
 * passes its round, spin and print values to Session.Game. Each test disposes its session through
 * using. The helpers read the countdown text and the balance from UB_Manager fields, looked up by
 * name through SceneKit.Get. The tests cover staking rules, a bet sent by the timer, cancels, a
 * dealt round's payout, the info panel, a wallet push, and closing and blocking the game.
 */
using CasinoHost;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Casino.Tests
{
    /// <summary>Andar Bahar (scene 11 "UndeBahar"), through the host's scene and the server stand-in.</summary>
    public class AndarBaharTests
    {
        static Session Join(int round = 14, bool print = true, int spin = 2) { return Session.Game("BtnUnderBahar", "UndeBahar", "TxtGameID: GAME ID : ", round, spin, print); }

        /// <summary>
        /// A counter that isn't a whole number reads as 0, because TryParse leaves t at 0.
        /// </summary>
        static int Timer()
        {
            int.TryParse(Counter().text, out int t);
            return t;
        }

        static Text Counter() { return (Text)SceneKit.Get(SceneKit.Get(UB_Manager.Inst, "TimerHendler"), "TXT_Timer_Counter"); }
        static void UntilBetting(Session s) { s.UntilBetting(() => UB_Manager.Inst.CLICK_ACTION, Counter); }
        static float Balance() { return float.Parse(UB_Manager.Inst.TxtTotalBalance.text); }

        [Fact]
        public void Join_shows_the_board_timer_and_history()
        {
            using (Session s = Join())
            {
                Assert.Equal(1000f, Balance());
                // Hist[0-9] matches a single digit, so a count of 10 means rows Hist0 to Hist9.
                Assert.Equal(10, System.Text.RegularExpressions.Regex.Matches(s.Show(), "History/Hist[0-9]/Time: ").Count);
                // "last_win_cards" is 14 characters, so +16 skips the key, its closing quote and
                // the colon, and the value must open as a JSON array.
                Assert.StartsWith("[", PlayerPrefs.GetString("LastHistUB_Data").Substring(PlayerPrefs.GetString("LastHistUB_Data").IndexOf("last_win_cards") + 16));
            }
        }

        [Fact]
        public void Sides_exclude_each_other_and_chips_double_clear_and_repeat()
        {
            using (Session s = Join(20))
            {
                UntilBetting(s);
                s.Do("click Andar");
                s.Do("click Andar");
                s.Do("click Bahar");
                // After Andar twice and then Bahar, only Bahar holds 10 and the balance is 990, so
                // the Andar stake is dropped, not kept.
                Assert.Contains("Bahar/BetBox/Txt_MyBet: 10", s.Show());
                Assert.DoesNotContain("Andar/BetBox", s.Show());
                Assert.Equal(990f, Balance());
                s.Do("click Chip50");
                s.Do("click Bahar");
                s.Do("rclick Bahar");
                // A Chip50 click and a right-click on Bahar leave the stake at 10, before Double
                // makes it 20.
                Assert.Contains("Bahar/BetBox/Txt_MyBet: 10", s.Show());
                s.Do("click BTN_DOUBLE");
                Assert.Contains("Bahar/BetBox/Txt_MyBet: 20", s.Show());
                s.Do("click BTN_CLEAR");
                Assert.Equal(1000f, Balance());
                Assert.Equal("0", UB_Manager.Inst.TxtPlayChips.text);
                s.Do("click Chip500");
                s.Do("click Andar");
                s.Do("click Andar");
                s.Do("click BTN_DOUBLE");
                // Two 500 chips stake the whole 1000, so doubling to 2000 would exceed the
                // balance.
                Assert.Contains("MSG: ERROR | Insufficient balance please top up your wallet.!", s.Show());
                s.Do("click MSG_OK");
                s.Do("click BTN_CLEAR");
                s.Do("click Chip5");
                s.Do("click Andar");
                s.Do("click BTN_BET");
                s.UntilShown("TxtAdminText: Bet successfully placed");
                Assert.False(UB_Manager.Inst.BTN_REPET.interactable);
                s.Until(() => Timer() < 11, "the round to end", 25);
                UntilBetting(s);
                Assert.DoesNotContain("Andar/BetBox", s.Show());
                // After the round the board is empty and the shown balance equals
                // GS.Inst._userData.TotalChips, whatever the result.
                Assert.Equal((float)GS.Inst._userData.TotalChips, Balance());
                s.Do("click BTN_REPET");
                Assert.Contains("Andar/BetBox/Txt_MyBet: 5", s.Show());
            }
        }

        [Fact]
        public void Timer_sends_the_bet_without_print_mode()
        {
            using (Session s = Join(14, false))
            {
                // With Last_10Sec_Bet set and printing off, the countdown must send the Bahar
                // stake; BTN_BET is never clicked.
                GS.Inst.Last_10Sec_Bet = true;
                UntilBetting(s);
                s.Do("click Bahar");
                s.UntilShown("TxtAdminText: Bet successfully placed", 20);
                s.Until(() => GS.Inst._userData.TotalChips == 990, "the charge");
                Assert.False(UB_Manager.Inst.BTN_CENCEL_BET.interactable);
            }
        }

        [Fact]
        public void The_board_cancels_a_sent_bet_and_one_placed_from_another_terminal()
        {
            using (Session s = Join(25))
            {
                UntilBetting(s);
                s.Do("click Bahar");
                s.Do("click BTN_BET");
                s.Until(() => GS.Inst._userData.TotalChips == 990, "the charge");
                s.Do("click BTN_CENCEL_BET");
                s.Until(() => GS.Inst._userData.TotalChips == 1000, "the refund");
                // After the refund CLICK_ACTION is true again, so a new bet can be placed in the
                // same round.
                Assert.True(UB_Manager.Inst.CLICK_ACTION);
                s.Do("click BTN_BET");
                s.Until(() => GS.Inst._userData.TotalChips == 990, "the charge again");
                s.Do("click BTN_CLOSE");
                s.Until(() => s.Scene == "Home", "Home");
                // Deleting the stored key before rejoining acts like a terminal that never kept
                // this bet; the cancel button must still come up enabled and refund the 10.
                PlayerPrefs.DeleteKey("lastChipsUB_data");
                s.Do("wait 0.2");
                s.Do("click BtnUnderBahar");
                s.Until(() => s.Scene == "UndeBahar" && UB_Manager.Inst.BTN_CENCEL_BET.interactable, "the game again");
                s.Do("click BTN_CENCEL_BET");
                s.Until(() => GS.Inst._userData.TotalChips == 1000, "the refund");
            }
        }

        [Fact]
        public void A_round_deals_the_cards_and_pays_the_winning_side()
        {
            // The spin outlasts the deal: 2 s of centre card, then up to 51 cards at 0.1 s.
            using (Session s = Join(14, true, 8))
            {
                UntilBetting(s);
                s.Do("click Bahar");
                s.Do("click BTN_BET");
                s.UntilShown("Bet successfully placed");
                s.Until(() => UB_Girl_Start.Inst.Andar_Cards.childCount > 0, "the deal", 25);
                JSONObject deal = UB_Manager.Inst.ThrowCardJsonList;
                s.Until(() => UB_Girl_Start.Inst.Andar_Cards.childCount + UB_Girl_Start.Inst.Bahar_Cards.childCount == deal.Count, "every card dealt");
                // For this Bahar bet the test expects a win when the dealt count is even, and a
                // loss with no win message and the balance left at 990 when it is odd.
                if (deal.Count % 2 == 0)
                {
                    s.Until(() => GameObject.Find("Congratulation").transform.localScale.x == 1, "the congratulation");
                    Assert.Equal(s.Got("ANDAR_BAHAR_WIN", "win_amount"), UB_Manager.Inst.TxtTotalWin.text);
                }
                else
                {
                    s.Until(() => s.Count("ANDAR_BAHAR_LOSS") == 1, "the loss");
                    Assert.Equal(0, s.Count("ANDAR_BAHAR_WIN"));
                    Assert.Equal(0f, GameObject.Find("Congratulation").transform.localScale.x);
                    Assert.Equal(990, GS.Inst._userData.TotalChips);
                }
                s.Until(() => UB_Girl_Start.Inst.Andar_Cards.childCount == 0, "the next round clearing the cards", 20);
            }
        }

        [Fact]
        public void Info_panel_report_claims_cancels_and_prints()
        {
            using (Session s = Join(20))
            {
                UntilBetting(s);
                s.Do("click Andar");
                s.Do("click BTN_BET");
                s.UntilShown("Bet successfully placed");
                s.Do("click BTN_INFO");
                s.UntilShown("TxtTick_ID: ");
                // The reprinted ticket shows the 10 staked on Andar; the claim is refused with no
                // winning ticket, and cancelling marks the row Canceled.
                Assert.Contains("total_bet_amount: 10", s.ReprintTicket());
                s.Do("click BTN_CLAIM");
                s.UntilShown("MSG: TICKET CLAIM ERROR | No winning ticket to claim.");
                s.Do("click MSG_OK");
                s.Do("click BTN_CENCEL");
                s.UntilShown("Txt_Status: Canceled");
                s.Do("click CLICK_GAME_REPORT");
                s.UntilShown("TxtName: demo");
                s.Do("click BTN_REPRINT");
                Assert.Contains("REPORT", s.Printed());
                s.Do("click CLOSE_INFO_SCREEN");
                s.Until(() => !s.Show().Contains("TxtName"), "the panel closed");
            }
        }

        [Fact]
        public void Close_wallet_push_and_game_block()
        {
            using (Session s = Join())
            {
                // A wallet push of 640 from the admin side must reach the shown balance without
                // any click; then the close, rejoin and block checks run with the game key
                // "andar_bahar".
                s.Admin("wallet demo 640");
                s.Until(() => Balance() == 640f, "the wallet push");
                s.CloseReopenAndBlock("BTN_CLOSE", "BtnUnderBahar", "UndeBahar", "TxtGameID: GAME ID : ", "andar_bahar");
            }
        }
    }
}
