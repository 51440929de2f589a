// Scene 5 (DoubleChance): Triple Chance, with single 0-9, double 00-99 and triple boxes under ten top numbers.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static CasinoHost.SceneKit;

namespace CasinoHost
{
    public static partial class Scenes
    {
        /// <summary>
        /// Names run prefix plus index, e.g. "TripleHist0" to "TripleHist5".
        /// </summary>
        static List<Text> Texts(string prefix, Transform parent, int count)
        {
            List<Text> list = new List<Text>();
            for (int i = 0; i < count; i++) list.Add(Txt(prefix + i, parent));
            return list;
        }

        /// <summary>A number box: children hover object, number text, bet text; a yellow default sprite; clickable.</summary>
        static NumberBox_Hendler NumberBox(string name, Transform parent, string type, int boxCount, Vector3 at)
        {
            GameObject g = Obj(name, parent, typeof(Image), typeof(BoxCollider2D), typeof(NumberBox_Hendler));
            g.transform.localPosition = at;
            g.GetComponent<Image>().sprite = new Sprite { name = "BgYellow1" };
            GameObject hover = Obj("Hover", g.transform);
            hover.transform.localScale = Vector3.zero;
            // For SNOTOP boxes the child names shift: the object held in TxtMyBox_Number is named
            // "Mark", and the one held in Txt_MyBet is named "TxtMyBox_Number". Show and Find see
            // these names.
            Text number = Txt(type == "SNOTOP" ? "Mark" : "TxtMyBox_Number", g.transform);
            Text bet = Txt(type == "SNOTOP" ? "TxtMyBox_Number" : "Txt_MyBet", g.transform);
            NumberBox_Hendler b = g.GetComponent<NumberBox_Hendler>();
            b.BoxType = type;
            b.TxtMyBox_Number = number;
            b.Txt_MyBet = bet;
            // The bet Text's own object serves as BetBox, unlike ChipBox's separate hidden child.
            b.BetBox = bet.gameObject;
            // Only SNO boxes get a hover handler; Box_Count is 1, 2 or 3 for single, double and
            // triple boxes.
            if (type == "SNO")
            {
                MouseHover_Hendler h = g.AddComponent<MouseHover_Hendler>();
                h.Box_Count = boxCount;
                h.HoverOBJ = hover;
                h.My_Script_Data = b;
            }
            return b;
        }

        static void Triple()
        {
            GameObject root = Root("DoubleChance");
            DoubleChanceHendler m = Add<DoubleChanceHendler>("DoubleChanceHendler", root.transform);
            m.Selected_Bet_Amount = 10;
            Obj("SoundManager", root.transform, typeof(Tripple_Soundmanagere));
            Obj("EventSetup", root.transform, typeof(EventSetup));
            Txt("TxtSpinValue", root.transform).transform.localScale = Vector3.zero;
            m.TxtPlayChips = Txt("TxtPlayChips", root.transform, "0");
            m.TxtTotalBalance = Txt("TxtTotalBalance", root.transform, "0");

            GameObject board = Obj("Board", root.transform);
            List<NumberBox_Hendler> all = new List<NumberBox_Hendler>();
            List<GameObject> singles = new List<GameObject>(), doubles = new List<GameObject>(), triples = new List<GameObject>();
            // all ends with 210 boxes in order: indices 0-9 are singles "0"-"9", 10-109 are
            // doubles "00"-"99", and 110-209 are triples "T00"-"T99".
            for (int i = 0; i < 10; i++) { NumberBox_Hendler b = NumberBox(i.ToString(), board.transform, "SNO", 1, new Vector3(1000 + i * 10, 0, 0)); all.Add(b); singles.Add(b.gameObject); }
            for (int i = 0; i < 100; i++) { NumberBox_Hendler b = NumberBox(i.ToString("00"), board.transform, "SNO", 2, new Vector3(1000 + i * 10, 100, 0)); all.Add(b); doubles.Add(b.gameObject); }
            for (int i = 0; i < 100; i++) { NumberBox_Hendler b = NumberBox("T" + i.ToString("00"), board.transform, "SNO", 3, new Vector3(1000 + i * 10, 200, 0)); all.Add(b); triples.Add(b.gameObject); }
            List<NumberBox_Hendler> tops = new List<NumberBox_Hendler>();
            List<GameObject> topMarks = new List<GameObject>();
            for (int i = 0; i < 10; i++)
            {
                // Top boxes are named "000", "100" … "900" and are kept out of all.
                tops.Add(NumberBox((i * 100).ToString("000"), board.transform, "SNOTOP", 0, new Vector3(1000 + i * 10, 300, 0)));
                topMarks.Add(Obj("TopBet" + i, board.transform));
            }
            // Arrows: one for the singles, one for each row of doubles.
            for (int r = 0; r <= 10; r++)
            {
                // Arrows are number boxes of type "Arrow" and are not added to all.
                NumberBox_Hendler arrow = NumberBox(r == 10 ? "Arrow_Single" : "Arrow_Double" + r, board.transform, "Arrow", 0, new Vector3(1000 + r * 10, 400, 0));
                Arrow_Box_hendler a = arrow.gameObject.AddComponent<Arrow_Box_hendler>();
                // Arrow_Double r covers all[10 + r*10 .. 19 + r*10]; for r = 3 that is
                // all[40..49], doubles "30" to "39". Arrow_Single covers all[0..9], the singles.
                a.All_Click_ChildBox = r == 10 ? all.GetRange(0, 10) : all.GetRange(10 + r * 10, 10);
            }
            Set(m, "AllBox_LIST", all);
            Set(m, "Last_BETBOX_LIST", new List<NumberBox_Hendler>());
            Set(m, "TOP_BLUE_BUTTON_LIST", tops);
            m.TOP_BET_SET_IMG_OBJ = topMarks;
            Add<SingleBoxHenlder>("SingleBoxHenlder", board.transform)._SingleBoxList = singles;
            // The doubles go into DoubleBoxHendler's _SingleBoxList field.
            Add<DoubleBoxHendler>("DoubleBoxHendler", board.transform)._SingleBoxList = doubles;
            Add<TripleBoxHendler>("TripleBoxHendler", board.transform)._TripleBoxList = triples;

            m.X_Center = Obj("X_Center", root.transform);
            Add<Image>("XImage", m.X_Center.transform);
            m.Blue_Win_List = new List<GameObject>();
            // Three win holders, each with a "Digit" text.
            for (int i = 0; i < 3; i++)
            {
                GameObject blue = Obj("Blue_Win" + i, root.transform);
                Txt("Digit", blue.transform);
                m.Blue_Win_List.Add(blue);
            }
            m.Diamond_Anim = Obj("Diamond_Anim", root.transform);
            Obj("Diamond", m.Diamond_Anim.transform);
            m.WinnerBox_IMG = new Sprite { name = "WinSelected" };
            m.All_Spinner = new List<SpinDoubleChanse>();
            string[] colors = { "Deep", "Red", "Green" };
            for (int i = 0; i < 3; i++)
            {
                SpinDoubleChanse s = Add<SpinDoubleChanse>("Spinner_Circle" + (i + 1), root.transform);
                s.SPIN_COLOR = colors[i];
                s.Spin_Rect = (RectTransform)s.transform;
                // Each spinner gets two identical linear curves.
                s.animationCurves = new List<AnimationCurve> { AnimationCurve.Linear(0, 0, 1, 1), AnimationCurve.Linear(0, 0, 1, 1) };
                // Spinners are stored in fields Spinner_Circle1 to Spinner_Circle3 and also listed
                // in All_Spinner.
                Set(m, "Spinner_Circle" + (i + 1), s.gameObject);
                m.All_Spinner.Add(s);
            }
            // These buttons get no listeners here; the loop after Wire stores four of them on the
            // manager by name.
            foreach (string b in new[] { "BTN_Double", "BTN_Bet", "BTN_REBet", "BTN_CLEAR", "BTN_Close", "BtnLobby", "BtnClose_Triplechanse_BTN" }) Btn(b, root.transform);

            Tripple_WinHistoryManager hist = Add<Tripple_WinHistoryManager>("WinHistory", root.transform);
            Set(hist, "Tripple_Hist_Box", Texts("TripleHist", hist.transform, 6));
            Set(hist, "Double_Hist_Box", Texts("DoubleHist", hist.transform, 6));
            Set(hist, "Single_Hist_Box", Texts("SingleHist", hist.transform, 6));
            List<GameObject> xs = new List<GameObject>();
            for (int i = 0; i < 6; i++) { GameObject x = Obj("TripleX" + i, hist.transform); Add<Image>("X", x.transform); xs.Add(x); }
            Set(hist, "Triple_X_BOX", xs);
            Set(hist, "Triple_Time", Texts("TripleTime", hist.transform, 6));

            Add<Tripple_Congratulation>("Congratulation", root.transform).transform.localScale = Vector3.zero;
            Add<DoubleChanse_Win_Box_Highlight>("Win_Box_Highlight", root.transform).transform.localScale = Vector3.zero;
            Component panel = InfoPanel(root.transform, typeof(Tripple_GameInfoManager), typeof(PFB_Tripple_History), typeof(PFB_Tripple_Report), typeof(Tripple_History_Result));

            Wire(root);
            // Buttons are matched by exact object name; if two descendants share a name, the later
            // one visited wins.
            foreach (Transform t in Descendants(root.transform))
            {
                if (t.name == "BTN_Double") m.BTN_DOUBLE_BTN = t.GetComponent<Button>();
                if (t.name == "BTN_Bet") m.BTN_BET_BTN = t.GetComponent<Button>();
                if (t.name == "BTN_REBet") m.BTN_REPET_BTN = t.GetComponent<Button>();
                if (t.name == "BTN_CLEAR") m.BTN_CLEAR_BTN = t.GetComponent<Button>();
            }
            // Set inactive, so Live and Find skip them and everything under them.
            m.Black_BG.SetActive(false);
            m.XANIM.SetActive(false);
            OnClick(m.BTN_INFO_BTN, (MonoBehaviour)panel, "OPEN_INFO_SCREEN");
            OnClick(m.BTN_TAKE, m, "TAKE");
            Btn("BTN_TICKET_CLAIM", root.transform, m.TICKET_CLAIM);
            // The random-pick button always passes 5.
            Btn("BTN_RANDOM", root.transform, () => TripleBoxHendler.Inst.GET_RENDOM_TRIPLE(5));
            ((Toggle)Get(m, "Toggle_AC")).onValueChanged.AddListener(m.AC);
        }
    }
}
