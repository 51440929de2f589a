/*
 * Drives one clickable number box on a betting board, with its behaviour chosen by the BoxType
 * string: "SNO" boxes take bets, "SNOTOP" boxes choose which hundred-block of triple numbers is
 * active, and "Arrow" boxes pass clicks on to Arrow_Box_hendler. Placing, raising, lowering,
 * doubling or repeating a bet changes the box's bet text and moves the amount between the shared
 * DoubleChanceHendler play-chip and balance texts, which are parsed and rewritten as strings each
 * time. Each bet is also kept as a "number-amount" string in one of DoubleChanceHendler's lists,
 * picked by how many digits the box number has. A top-box choice is broadcast through
 * EventSetup.SelectedTOPBOX, which every enabled box hears, and the box's current sprite name
 * tells whether it already holds a bet.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NumberBox_Hendler : MonoBehaviour
{

    // Variables
    public static NumberBox_Hendler Inst;
    /// <summary>
    /// Shows the box number; Awake fills it from the GameObject name, and while a bet is placed a
    /// trailing "\n" is appended, so every read strips "\n" and "\r" before comparing or parsing.
    /// </summary>
    public Text TxtMyBox_Number;
    /// <summary>
    /// Holds the current bet as an integer string, or "" when the box has no bet; only "SNO" boxes
    /// get it from a child in Awake.
    /// </summary>
    public Text Txt_MyBet;
    /// <summary>
    /// The inspector value is replaced in Start by whatever sprite the Image shows then, and
    /// RESET_DATA restores that captured sprite.
    /// </summary>
    [SerializeField]
    private Sprite BoxDefoult_BG;
    /// <summary>
    /// Compared as an exact string against "SNO", "SNOTOP" and "Arrow"; any other value gets a
    /// number text in Awake but is ignored by the click handlers.
    /// </summary>
    public string BoxType;
    public GameObject BetBox;
    /// <summary>
    /// Set when a first bet is placed and cleared when the bet is removed or reset; the click paths
    /// decide by sprite name, not by this flag.
    /// </summary>
    public bool Box_Clicked;
    /// <summary>
    /// Starts empty in Awake, and REPET_LAST_BET does nothing until it holds an integer string.
    /// </summary>
    public string My_Last_BetValue;
    private void Awake()
    {
        // Every box writes itself here, so Inst points at whichever box's Awake ran last, not at
        // any particular box.
        Inst = this;
        My_Last_BetValue = "";
        // The child index of the number text depends on the type: index 2 for top boxes, index 1
        // for every type except "Arrow", which gets no number text at all.
        if (BoxType == "SNOTOP")
        {
            TxtMyBox_Number = transform.GetChild(2).GetComponent<Text>();
            TxtMyBox_Number.text = this.name;
        }
        else if (this.BoxType != "Arrow")
        {
            TxtMyBox_Number = transform.GetChild(1).GetComponent<Text>();
            TxtMyBox_Number.text = this.name;
        }
        // Only "SNO" boxes take bets, so only they get a bet text, read from child 2 and cleared
        // so the "no bet" state starts as an empty string.
        if (BoxType.Equals("SNO"))
        {
            Txt_MyBet = transform.GetChild(2).GetComponent<Text>();
            Txt_MyBet.text = "";
        }
    }


    // Start is called before the first frame update
    void Start()
    {
        // Captures the default sprite here rather than in Awake so RESET_DATA and the sprite-name
        // checks start from the look the box has at start-up. The "000" top box then selects
        // itself, making the 000 block the active triple block before the player clicks anything.
        BoxDefoult_BG = this.GetComponent<Image>().sprite;
        if (BoxType.Equals("SNOTOP") && this.name.Equals("000"))
        {
            EventSetup.MYSelectedTOPBOX(this.name);
            DoubleChanceHendler.Inst.selected_Tripple_TopNo = this.name;
        }
    }


    /// <summary>
    /// Selecting a top box broadcasts the choice, clears the triple boxes, fills them starting at
    /// this box's numeric name (for example "300" gives 300), then lets DoubleChanceHendler mark
    /// boxes that already hold bets. Resetting before filling keeps the old block's state off the
    /// new numbers.
    /// </summary>
    public void ONCLICK_BLUE_LINE()
    {
        if (BoxType.Equals("SNOTOP"))
        {
            EventSetup.MYSelectedTOPBOX(this.name);
            TripleBoxHendler.Inst.RESET_ALL_BOX();
            SET_TRIPLE_NO(int.Parse(this.name));
            DoubleChanceHendler.Inst.CHECK_AND_SET_ALREDY_CLICKET_BOX();
        }
    }
    /// <summary>
    /// ON_CLICK_LEFT_MOUSE_BUTTON
    /// </summary>
    public void ON_CLICK_LEFT_MOUSE_BUTTON()
    {
        // Places or raises a bet on an "SNO" box when the balance is positive and covers the
        // selected amount; otherwise it handles top-box and arrow clicks. A box showing one of the
        // three idle sprites (BgYellow1, BgYellow2, WinSelected) takes a first bet, and any other
        // sprite means it already has one, so the amount is added to it.
        Debug.Log("LeftClicked>>>>>>>>>>");
        if (BoxType.Equals("SNO") && float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) > 0 && float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) >= DoubleChanceHendler.Inst.Selected_Bet_Amount)
        {
            if (GetComponent<Image>().sprite.name.Equals("BgYellow1") || GetComponent<Image>().sprite.name.Equals("BgYellow2") || GetComponent<Image>().sprite.name.Equals("WinSelected"))
            {
                // First bet: the Selected sprite marks the box as holding a bet from now on, and
                // the list entry is added before "\n" is appended, although
                // SET_TRIPPLE_BOX_BETCLICK strips it anyway.
                this.Box_Clicked = true;
                GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");
                TxtMyBox_Number.color = Color.white;
                SET_TRIPPLE_BOX_BETCLICK();
                TxtMyBox_Number.text = TxtMyBox_Number.text + "\n";
                Txt_MyBet.text = DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString();
                this.transform.GetComponent<MouseHover_Hendler>().Win_Box_Details_Show(true);
                if (this.BoxType != "Arrow" && this.BoxType != "SNOTOP")
                {
                    // When Play_Plus is false the play-chip counter is first reset to "0", so the
                    // first stake after that starts a fresh total instead of adding to the old
                    // one.
                    if (!DoubleChanceHendler.Inst.Play_Plus)
                    {
                        DoubleChanceHendler.Inst.TxtPlayChips.text = "0";
                        DoubleChanceHendler.Inst.Play_Plus = true;
                    }
                    // Moves the stake from balance to play chips. Example: chips "0", balance
                    // "100.00", amount 10 gives chips "10" and balance "90.00". "n2" writes two
                    // decimals with group separators, which float.Parse accepts again because its
                    // default style allows thousands separators.
                    DoubleChanceHendler.Inst.TxtPlayChips.text = (int.Parse(DoubleChanceHendler.Inst.TxtPlayChips.text) + DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString();
                    DoubleChanceHendler.Inst.TxtTotalBalance.text = (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) - DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString("n2");
                }
            }
            else
            {
                if (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) > 0 && float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) >= DoubleChanceHendler.Inst.Selected_Bet_Amount)
                {
                    // Raise: the bet text grows by the selected amount (for example 20 plus 5
                    // gives "25"), and the matching list entry is overwritten with the new total
                    // rather than a second entry being added.
                    Txt_MyBet.text = (int.Parse(Txt_MyBet.text) + DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString();
                    CHECK_And_Update_Tripple_List(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + this.Txt_MyBet.text.Replace("\n", "").Replace("\r", ""));
                    this.transform.GetComponent<MouseHover_Hendler>().Win_Box_Details_Show(true);
                    if (this.BoxType != "Arrow" && this.BoxType != "SNOTOP")
                    {
                        if (!DoubleChanceHendler.Inst.Play_Plus)
                        {
                            DoubleChanceHendler.Inst.TxtPlayChips.text = "0";
                            DoubleChanceHendler.Inst.Play_Plus = true;
                        }
                        DoubleChanceHendler.Inst.TxtPlayChips.text = (int.Parse(DoubleChanceHendler.Inst.TxtPlayChips.text) + DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString();
                        DoubleChanceHendler.Inst.TxtTotalBalance.text = (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) - DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString("n2");
                    }
                }
            }
        }
        else
        {
            // Reached for any box that failed the "SNO" and balance test. A top box repeats the
            // ONCLICK_BLUE_LINE steps and also calls SET_BET_BOX_TOP; an "SNO" box without enough
            // balance matches neither branch and nothing happens.
            if (BoxType.Equals("SNOTOP"))
            {
                EventSetup.MYSelectedTOPBOX(this.name);
                TripleBoxHendler.Inst.RESET_ALL_BOX();
                SET_TRIPLE_NO(int.Parse(this.name));
                DoubleChanceHendler.Inst.CHECK_AND_SET_ALREDY_CLICKET_BOX();
                DoubleChanceHendler.Inst.SET_BET_BOX_TOP();
            }
            else if (BoxType.Equals("Arrow"))
            {
                this.gameObject.GetComponent<Arrow_Box_hendler>().ON_LEFT_Box_Click();
            }
        }
    }
    /// <summary>
    /// ON_CLICK_RIGHT_MOUSE_BUTTON
    /// </summary>
    public void ON_CLICK_RIGHT_MOUSE_BUTTON()
    {
        // Lowers or removes the bet on an "SNO" box and forwards right clicks on arrow boxes. A
        // bet that is larger than both the selected amount and 3 drops by one step; any other bet,
        // including an empty one, is cleared completely.
        Debug.Log("RightClicked>>>>>>>>>>");
        if (BoxType.Equals("SNO"))
        {
            if (Txt_MyBet.text != "" && int.Parse(Txt_MyBet.text) > DoubleChanceHendler.Inst.Selected_Bet_Amount && int.Parse(Txt_MyBet.text) > 3)
            {
                // Example: bet 15, amount 5 gives bet "10", play chips down 5 and balance up 5.00,
                // and the list entry is rewritten to "number-10".
                Txt_MyBet.text = (int.Parse(Txt_MyBet.text) - DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString();
                CHECK_And_Update_Tripple_List(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + this.Txt_MyBet.text.Replace("\n", "").Replace("\r", ""));
                this.transform.GetComponent<MouseHover_Hendler>().Win_Box_Details_Show(true);
                if (this.BoxType != "Arrow" && this.BoxType != "SNOTOP")
                {
                    if (!DoubleChanceHendler.Inst.Play_Plus)
                    {
                        DoubleChanceHendler.Inst.TxtPlayChips.text = "0";
                        DoubleChanceHendler.Inst.Play_Plus = true;
                    }
                    DoubleChanceHendler.Inst.TxtPlayChips.text = (int.Parse(DoubleChanceHendler.Inst.TxtPlayChips.text) - DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString();
                    DoubleChanceHendler.Inst.TxtTotalBalance.text = (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) + DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString("n2");
                }
            }
            else
            {
                // Full removal: the whole bet goes back to the balance and leaves play chips.
                // Example: bet 5 with amount 5 fails the step-down test and is refunded in full.
                // With an empty bet text there is nothing to refund and only the clean-up runs.
                if (this.BoxType != "Arrow" && this.BoxType != "SNOTOP" && Txt_MyBet.text != "")
                {
                    DoubleChanceHendler.Inst.TxtPlayChips.text = (int.Parse(DoubleChanceHendler.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text)).ToString();
                    DoubleChanceHendler.Inst.TxtTotalBalance.text = (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) + int.Parse(this.Txt_MyBet.text)).ToString("n2");
                }
                this.transform.GetComponent<MouseHover_Hendler>().Win_Box_Details_Show(false);
                // The list entry is found by the box number, which RESET_DATA leaves unchanged, so
                // the entry is removed and then the sprite, colour, bet text and Play_Plus are
                // reset to the no-bet state.
                Remove_Index_AfterEptyBox();
                this.RESET_DATA();
                DoubleChanceHendler.Inst.Play_Plus = true;
                Box_Clicked = false;
            }
        }
        else if (BoxType.Equals("Arrow"))
        {
            this.gameObject.GetComponent<Arrow_Box_hendler>().ON_Right_Box_Click();
        }
    }
    /// <summary>
    /// CHECK_And_Update_Tripple_List
    /// </summary>
    /// <param name="no"></param>
    private void CHECK_And_Update_Tripple_List(string no)
    {
        // Updates or adds the "number-amount" entry for this box. The number before '-' is
        // compared as an integer with each entry's key in the list picked by digit count, so "07"
        // and "7" would count as equal. Matching entries are overwritten in place, and "no" is
        // added only when none matched.
        string[] parts = no.Split('-');
        int Box_Number = int.Parse(parts[0]);
        int Bet_Amount = int.Parse(parts[1]);

        bool found = false;

        // One stripped digit uses Single0To9, two use Double00To99, and three or more use the
        // Tripple list of the active top number.
        if (this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length <= 1)
        {
            found = false;
            for (int i = 0; i < DoubleChanceHendler.Inst.Single0To9.Count; i++)
            {
                int listNumber = int.Parse(DoubleChanceHendler.Inst.Single0To9[i].Split('-')[0]);

                // The loop does not stop at the first match, so every entry with the same key is
                // set to the new value. Example: "7-10" becomes "7-15".
                if (Box_Number.Equals(listNumber))
                {
                    found = true;
                    DoubleChanceHendler.Inst.Single0To9[i] = no;
                }
            }
            if (!found)
            {
                DoubleChanceHendler.Inst.Single0To9.Add(no);
            }
        }
        else if (this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length > 1 && this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length <= 2)
        {
            found = false;
            for (int i = 0; i < DoubleChanceHendler.Inst.Double00To99.Count; i++)
            {
                int listNumber = int.Parse(DoubleChanceHendler.Inst.Double00To99[i].Split('-')[0]);

                if (Box_Number.Equals(listNumber))
                {
                    found = true;
                    DoubleChanceHendler.Inst.Double00To99[i] = no;
                }
            }
            if (!found)
            {
                DoubleChanceHendler.Inst.Double00To99.Add(no);
            }
        }
        else if (this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length >= 3)
        {
            found = false;
            // The triple list is chosen by selected_Tripple_TopNo, not by the box number. With a
            // value outside "000" to "900", no case matches and the add below matches nothing
            // either, so the bet goes unrecorded.
            switch (DoubleChanceHendler.Inst.selected_Tripple_TopNo)
            {
                /// TRIPPEL LOGIC ADD or EDIT IN ARRAY
                case "000":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple000.Count; i++)
                    {

                        int listNumber = int.Parse(DoubleChanceHendler.Inst.Tripple000[i].Split('-')[0]);

                        if (Box_Number.Equals(listNumber))
                        {
                            found = true;
                            DoubleChanceHendler.Inst.Tripple000[i] = no;
                        }
                    }
                    break;

                case "100":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple100.Count; i++)
                    {

                        int listNumber = int.Parse(DoubleChanceHendler.Inst.Tripple100[i].Split('-')[0]);

                        if (Box_Number.Equals(listNumber))
                        {
                            found = true;
                            DoubleChanceHendler.Inst.Tripple100[i] = no;
                        }
                    }
                    break;

                case "200":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple200.Count; i++)
                    {

                        int listNumber = int.Parse(DoubleChanceHendler.Inst.Tripple200[i].Split('-')[0]);

                        if (Box_Number.Equals(listNumber))
                        {
                            found = true;
                            DoubleChanceHendler.Inst.Tripple200[i] = no;
                        }
                    }
                    break;

                case "300":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple300.Count; i++)
                    {

                        int listNumber = int.Parse(DoubleChanceHendler.Inst.Tripple300[i].Split('-')[0]);

                        if (Box_Number.Equals(listNumber))
                        {
                            found = true;
                            DoubleChanceHendler.Inst.Tripple300[i] = no;
                        }
                    }
                    break;




                case "400":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple400.Count; i++)
                    {

                        int listNumber = int.Parse(DoubleChanceHendler.Inst.Tripple400[i].Split('-')[0]);

                        if (Box_Number.Equals(listNumber))
                        {
                            found = true;
                            DoubleChanceHendler.Inst.Tripple400[i] = no;
                        }
                    }
                    break;

                case "500":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple500.Count; i++)
                    {

                        int listNumber = int.Parse(DoubleChanceHendler.Inst.Tripple500[i].Split('-')[0]);

                        if (Box_Number.Equals(listNumber))
                        {
                            found = true;
                            DoubleChanceHendler.Inst.Tripple500[i] = no;
                        }
                    }
                    break;

                case "600":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple600.Count; i++)
                    {

                        int listNumber = int.Parse(DoubleChanceHendler.Inst.Tripple600[i].Split('-')[0]);

                        if (Box_Number.Equals(listNumber))
                        {
                            found = true;
                            DoubleChanceHendler.Inst.Tripple600[i] = no;
                        }
                    }
                    break;

                case "700":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple700.Count; i++)
                    {

                        int listNumber = int.Parse(DoubleChanceHendler.Inst.Tripple700[i].Split('-')[0]);

                        if (Box_Number.Equals(listNumber))
                        {
                            found = true;
                            DoubleChanceHendler.Inst.Tripple700[i] = no;
                        }
                    }
                    break;

                case "800":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple800.Count; i++)
                    {

                        int listNumber = int.Parse(DoubleChanceHendler.Inst.Tripple800[i].Split('-')[0]);

                        if (Box_Number.Equals(listNumber))
                        {
                            found = true;
                            DoubleChanceHendler.Inst.Tripple800[i] = no;
                        }
                    }
                    break;

                case "900":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple900.Count; i++)
                    {

                        int listNumber = int.Parse(DoubleChanceHendler.Inst.Tripple900[i].Split('-')[0]);

                        if (Box_Number.Equals(listNumber))
                        {
                            found = true;
                            DoubleChanceHendler.Inst.Tripple900[i] = no;
                        }
                    }
                    break;
            }
            /// TRIPPEL LOGIC ADD or EDIT IN ARRAY

            if (!found)
            {
                // Same ten-way choice as above, used to add a new entry when no existing key
                // matched.
                switch (DoubleChanceHendler.Inst.selected_Tripple_TopNo)
                {
                    /// TRIPPEL LOGIC ADD or EDIT IN ARRAY

                    case "000":
                        DoubleChanceHendler.Inst.Tripple000.Add(no);
                        break;
                    case "100":
                        DoubleChanceHendler.Inst.Tripple100.Add(no);
                        break;
                    case "200":
                        DoubleChanceHendler.Inst.Tripple200.Add(no);
                        break;
                    case "300":
                        DoubleChanceHendler.Inst.Tripple300.Add(no);
                        break;
                    case "400":
                        DoubleChanceHendler.Inst.Tripple400.Add(no);
                        break;
                    case "500":
                        DoubleChanceHendler.Inst.Tripple500.Add(no);
                        break;
                    case "600":
                        DoubleChanceHendler.Inst.Tripple600.Add(no);
                        break;
                    case "700":
                        DoubleChanceHendler.Inst.Tripple700.Add(no);
                        break;
                    case "800":
                        DoubleChanceHendler.Inst.Tripple800.Add(no);
                        break;
                    case "900":
                        DoubleChanceHendler.Inst.Tripple900.Add(no);
                        break;
                        /// TRIPPEL LOGIC ADD or EDIT IN ARRAY
                }

            }
        }


    }
    /// <summary>
    /// SET_TRIPPLE_BOX_BETCLICK
    /// </summary>
    private void SET_TRIPPLE_BOX_BETCLICK()
    {
        // Adds a new "number-amount" entry for a first bet, for example "42-10", without looking
        // for an existing key; the raise, lower and double paths use CHECK_And_Update_Tripple_List
        // instead. Digit count picks the list in the same way.
        if (this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length <= 1)
        {
            DoubleChanceHendler.Inst.Single0To9.Add(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
        }
        else if (this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length > 1 && this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length <= 2)
        {
            DoubleChanceHendler.Inst.Double00To99.Add(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
        }
        else if (this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length >= 3)
        {
            // For three-digit numbers the list again follows the active top number, so a bet on
            // the same box under different top numbers goes to different lists.
            Debug.Log("SELECTED AMOUNT :::" + DoubleChanceHendler.Inst.Selected_Bet_Amount);
            /// TRIPPEL LOGIC ADD or EDIT IN ARRAY
            switch (DoubleChanceHendler.Inst.selected_Tripple_TopNo)
            {
                case "000":
                    DoubleChanceHendler.Inst.Tripple000.Add(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;

                case "100":
                    DoubleChanceHendler.Inst.Tripple100.Add(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;

                case "200":
                    DoubleChanceHendler.Inst.Tripple200.Add(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;

                case "300":
                    DoubleChanceHendler.Inst.Tripple300.Add(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;

                case "400":
                    DoubleChanceHendler.Inst.Tripple400.Add(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;

                case "500":
                    DoubleChanceHendler.Inst.Tripple500.Add(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;

                case "600":
                    DoubleChanceHendler.Inst.Tripple600.Add(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;

                case "700":
                    DoubleChanceHendler.Inst.Tripple700.Add(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;

                case "800":
                    DoubleChanceHendler.Inst.Tripple800.Add(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;

                case "900":
                    DoubleChanceHendler.Inst.Tripple900.Add(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString());
                    break;
                    /// TRIPPEL LOGIC ADD or EDIT IN ARRAY
            }
        }
    }
    // Remove_Index_AfterEptyBox
    private void Remove_Index_AfterEptyBox()
    {
        // Removes this box's entry from the list picked by digit count. Unlike the update method,
        // the key before '-' is compared as a string with the stripped number text, so "07" does
        // not match "7". Remove(value) deletes the first entry equal to the matched string.
        if (this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length <= 1)
        {
            for (int i = 0; i < DoubleChanceHendler.Inst.Single0To9.Count; i++)
            {
                var SplitVal = DoubleChanceHendler.Inst.Single0To9[i].Split('-')[0];
                if (SplitVal.Equals(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                {
                    DoubleChanceHendler.Inst.Single0To9.Remove(DoubleChanceHendler.Inst.Single0To9[i]);
                }
            }
        }
        else if (this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length > 1 && this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length <= 2)
        {
            for (int i = 0; i < DoubleChanceHendler.Inst.Double00To99.Count; i++)
            {
                var SplitVal = DoubleChanceHendler.Inst.Double00To99[i].Split('-')[0];
                if (SplitVal.Equals(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                {
                    DoubleChanceHendler.Inst.Double00To99.Remove(DoubleChanceHendler.Inst.Double00To99[i]);
                }
            }
        }
        else if (this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Length >= 3)
        {
            // Triple entries are removed only from the list of the currently active top number.
            switch (DoubleChanceHendler.Inst.selected_Tripple_TopNo)
            {
                /// TRIPPEL LOGIC ADD or EDIT IN ARRAY
                case "000":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple000.Count; i++)
                    {
                        var SplitVal = DoubleChanceHendler.Inst.Tripple000[i].Split('-')[0];
                        if (SplitVal.Equals(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple000.Remove(DoubleChanceHendler.Inst.Tripple000[i]);
                        }
                    }
                    break;

                case "100":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple100.Count; i++)
                    {
                        var SplitVal = DoubleChanceHendler.Inst.Tripple100[i].Split('-')[0];
                        if (SplitVal.Equals(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple100.Remove(DoubleChanceHendler.Inst.Tripple100[i]);
                        }
                    }
                    break;

                case "200":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple200.Count; i++)
                    {
                        var SplitVal = DoubleChanceHendler.Inst.Tripple200[i].Split('-')[0];
                        if (SplitVal.Equals(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple200.Remove(DoubleChanceHendler.Inst.Tripple200[i]);
                        }
                    }
                    break;

                case "300":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple300.Count; i++)
                    {
                        var SplitVal = DoubleChanceHendler.Inst.Tripple300[i].Split('-')[0];
                        if (SplitVal.Equals(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple300.Remove(DoubleChanceHendler.Inst.Tripple300[i]);
                        }
                    }
                    break;








                case "400":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple400.Count; i++)
                    {
                        var SplitVal = DoubleChanceHendler.Inst.Tripple400[i].Split('-')[0];
                        if (SplitVal.Equals(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple400.Remove(DoubleChanceHendler.Inst.Tripple400[i]);
                        }
                    }
                    break;

                case "500":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple500.Count; i++)
                    {
                        var SplitVal = DoubleChanceHendler.Inst.Tripple500[i].Split('-')[0];
                        if (SplitVal.Equals(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple500.Remove(DoubleChanceHendler.Inst.Tripple500[i]);
                        }
                    }
                    break;

                case "600":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple600.Count; i++)
                    {
                        var SplitVal = DoubleChanceHendler.Inst.Tripple600[i].Split('-')[0];
                        if (SplitVal.Equals(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple600.Remove(DoubleChanceHendler.Inst.Tripple600[i]);
                        }
                    }
                    break;

                case "700":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple700.Count; i++)
                    {
                        var SplitVal = DoubleChanceHendler.Inst.Tripple700[i].Split('-')[0];
                        if (SplitVal.Equals(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple700.Remove(DoubleChanceHendler.Inst.Tripple700[i]);
                        }
                    }
                    break;

                case "800":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple800.Count; i++)
                    {
                        var SplitVal = DoubleChanceHendler.Inst.Tripple800[i].Split('-')[0];
                        if (SplitVal.Equals(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple800.Remove(DoubleChanceHendler.Inst.Tripple800[i]);
                        }
                    }
                    break;

                case "900":

                    for (int i = 0; i < DoubleChanceHendler.Inst.Tripple900.Count; i++)
                    {
                        var SplitVal = DoubleChanceHendler.Inst.Tripple900[i].Split('-')[0];
                        if (SplitVal.Equals(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "")))
                        {
                            DoubleChanceHendler.Inst.Tripple900.Remove(DoubleChanceHendler.Inst.Tripple900[i]);
                        }
                    }
                    break;
                    /// TRIPPEL LOGIC ADD or EDIT IN ARRAY
            }
        }
    }



    // Subscribe
    void OnEnable()
    {
        // Each box subscribes while enabled, so it hears top-box selections, including the one the
        // "000" box fires in Start; OnDisable removes the handler so disabled boxes stop reacting.
        EventSetup.SelectedTOPBOX += IM_SELECTED;
    }
    // UN - Subscribe
    void OnDisable()
    {
        EventSetup.SelectedTOPBOX -= IM_SELECTED;
    }
    /// <summary>
    /// Handles the SelectedTOPBOX broadcast: the top box whose name matches becomes the active
    /// triple block and shows TopSelected, every other top box reverts to TopBoxBG, and other box
    /// types ignore the call.
    /// </summary>
    public void IM_SELECTED(string name)
    {
        if (BoxType.Equals("SNOTOP") && this.name.Equals(name))
        {
            DoubleChanceHendler.Inst.selected_Tripple_TopNo = name;
            this.GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/AmericanPlay_New/TopSelected");
        }
        else if (BoxType.Equals("SNOTOP"))
        {
            this.GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/TopBoxBG");
        }
    }
    /// <summary>
    /// Reverts only the named top box to the normal background; it does not change
    /// selected_Tripple_TopNo.
    /// </summary>
    public void IM_NOT_SELECTED(string name)
    {
        if (BoxType.Equals("SNOTOP") && this.name.Equals(name))
        {
            this.GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/TopBoxBG");
        }
    }

    /// <summary>
    /// A simpler click path. A first bet on an idle "SNO" box is placed without the Play_Plus reset
    /// or the hover details. A raise on an already selected box is not handled here. A top box is
    /// selected and filled without RESET_ALL_BOX.
    /// </summary>
    public void ON_Box_Click()
    {
        if (BoxType.Equals("SNO") && float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) > 0 && float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) >= DoubleChanceHendler.Inst.Selected_Bet_Amount)
        {
            if (GetComponent<Image>().sprite.name.Equals("BgYellow1") || GetComponent<Image>().sprite.name.Equals("BgYellow2") || GetComponent<Image>().sprite.name.Equals("WinSelected"))
            {
                this.Box_Clicked = true;
                GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");
                TxtMyBox_Number.color = Color.white;
                // Chips and balance move exactly as in the left-click first bet, and the list
                // entry is added after the text change; the key is the same because the entry is
                // built from stripped text.
                TxtMyBox_Number.text = TxtMyBox_Number.text + "\n";
                Txt_MyBet.text = DoubleChanceHendler.Inst.Selected_Bet_Amount.ToString();
                DoubleChanceHendler.Inst.TxtPlayChips.text = (int.Parse(DoubleChanceHendler.Inst.TxtPlayChips.text) + DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString();
                DoubleChanceHendler.Inst.TxtTotalBalance.text = (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) - DoubleChanceHendler.Inst.Selected_Bet_Amount).ToString("n2");
                SET_TRIPPLE_BOX_BETCLICK();
            }
        }
        else if (BoxType.Equals("SNOTOP"))
        {
            EventSetup.MYSelectedTOPBOX(this.name);
            SET_TRIPLE_NO(int.Parse(this.name));
        }
    }
    /// <summary>
    /// TRIPPLE RENDOM
    /// </summary>
    /// <param name="startAmount"></param>
    public void SET_TRIPLE_NO(int startAmount)
    {
        // Forwards the numeric top-box value, such as 500 for "500", to TripleBoxHendler, which
        // fills the triple boxes from it.
        TripleBoxHendler.Inst.Assign_VALUE_TOBOX(startAmount);
    }

    /// <summary>
    /// Returns this box's whole bet from play chips to the balance, for example bet 30 with balance
    /// "70.00" gives "100.00". It changes only those two totals, leaving the bet text, sprite and
    /// lists as they are.
    /// </summary>
    public void Reset_Rendom_PlayDeta()
    {
        if (Txt_MyBet.text != "")
        {
            DoubleChanceHendler.Inst.TxtPlayChips.text = (int.Parse(DoubleChanceHendler.Inst.TxtPlayChips.text) - int.Parse(Txt_MyBet.text)).ToString();
            DoubleChanceHendler.Inst.TxtTotalBalance.text = (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) + int.Parse(Txt_MyBet.text)).ToString("n2");
        }
    }

    // RESET_DATA
    public void RESET_DATA()
    {
        // Puts the box back to its no-bet look: the sprite captured in Start, black number text
        // without the "\n" suffix, and an empty bet. It does not touch the totals or the bet
        // lists.
        this.GetComponent<Image>().sprite = BoxDefoult_BG;
        TxtMyBox_Number.color = Color.black;
        TxtMyBox_Number.text = TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "");
        this.Box_Clicked = false;
        Txt_MyBet.text = "";
        // Setting Play_Plus to true keeps the next stake adding to the current play-chip total
        // rather than resetting it.
        DoubleChanceHendler.Inst.Play_Plus = true;
    }
    /// <summary>
    /// Selects this top box and fills the triple boxes from its numeric name in one call; the name
    /// must parse as an integer, or int.Parse throws.
    /// </summary>
    public void SET_TRIPPLE_AND_WINSET()
    {
        EventSetup.MYSelectedTOPBOX(this.name);
        SET_TRIPLE_NO(int.Parse(this.name));
    }
    /// <summary>
    /// Shows the winner image when the stripped number text equals BoxNumber exactly as a string,
    /// so leading zeros must match, for example "05" and not "5".
    /// </summary>
    public void IM_WINNER_BOX(string BoxNumber)
    {
        if (TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "").Equals(BoxNumber))
        {
            this.GetComponent<Image>().sprite = DoubleChanceHendler.Inst.WinnerBox_IMG;
        }
    }
    /// <summary>
    /// Returns false while the box shows one of the three idle sprites and true for any other
    /// sprite, such as Selected or a winner image, so the answer follows the look and not
    /// Box_Clicked.
    /// </summary>
    public bool SelectedORnot()
    {
        bool selected = false;
        if (GetComponent<Image>().sprite.name.Equals("BgYellow1") || GetComponent<Image>().sprite.name.Equals("BgYellow2") || GetComponent<Image>().sprite.name.Equals("WinSelected"))
        {
            selected = false;
        }
        else
        {
            selected = true;
        }
        return selected;
    }

    // IM_Double_Click
    public void IM_Double()
    {
        // Doubles an existing bet when the balance covers one more copy of it, and does nothing
        // for an empty bet text. Example: bet 20 and balance "50.00" give bet "40", balance
        // "30.00" and play chips up 20; the list entry is rewritten with 40.
        int CurrentBetvalue = 0;
        if (Txt_MyBet.text.Length > 0)
        {
            CurrentBetvalue = int.Parse(Txt_MyBet.text);
        }
        if (Txt_MyBet.text.Length > 0 && float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) >= CurrentBetvalue)
        {
            Debug.Log("C1 :" + CurrentBetvalue);
            Debug.Log("C2 :" + CurrentBetvalue);
            int SumValue = CurrentBetvalue + CurrentBetvalue;
            Debug.Log("SUM :" + SumValue);
            Txt_MyBet.text = SumValue.ToString();
            CHECK_And_Update_Tripple_List(this.TxtMyBox_Number.text.Replace("\n", "").Replace("\r", "") + "-" + this.Txt_MyBet.text.Replace("\n", "").Replace("\r", ""));
            // Only the added half, CurrentBetvalue, is taken from the balance and added to the
            // chips, because the first half was already moved when the bet was placed.
            DoubleChanceHendler.Inst.TxtTotalBalance.text = (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) - CurrentBetvalue).ToString("n2");
            DoubleChanceHendler.Inst.TxtPlayChips.text = (int.Parse(DoubleChanceHendler.Inst.TxtPlayChips.text) + CurrentBetvalue).ToString();
        }
    }
    /////////////////////////// TRIPPLE END ///////////////
    // REPET_LAST_BET
    public void REPET_LAST_BET()
    {
        // Places My_Last_BetValue on an "SNO" box when the balance covers it, giving the selected
        // look and moving the amount to the chips. It does not check whether the box already holds
        // a bet and adds no list entry, so the lists change only on later raises or removals.
        if (BoxType.Equals("SNO") && My_Last_BetValue != string.Empty
            && float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) >= int.Parse(My_Last_BetValue))
        {
            Box_Clicked = true;
            GetComponent<Image>().sprite = Resources.Load<Sprite>("DOUBLECHANCE/Selected");
            TxtMyBox_Number.color = Color.white;
            // The "\n" suffix is appended here as on a first bet; every other reader strips it, so
            // the number's key is unaffected.
            TxtMyBox_Number.text = TxtMyBox_Number.text + "\n";
            Txt_MyBet.text = My_Last_BetValue;
            DoubleChanceHendler.Inst.TxtPlayChips.text = (int.Parse(DoubleChanceHendler.Inst.TxtPlayChips.text) + int.Parse(Txt_MyBet.text)).ToString();
            DoubleChanceHendler.Inst.TxtTotalBalance.text = (float.Parse(DoubleChanceHendler.Inst.TxtTotalBalance.text) - int.Parse(My_Last_BetValue)).ToString("n2");
        }
    }
}
