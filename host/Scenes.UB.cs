// Scene 11 (UndeBahar): Andar Bahar, two bet boxes and a dealer.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using static CasinoHost.SceneKit;

namespace CasinoHost
{
    public static partial class Scenes
    {
        static void UnderBahar()
        {
            GameObject root = Root("UndeBahar");
            UB_Manager m = Add<UB_Manager>("UB_Manager", root.transform);
            Obj("SoundManager", root.transform, typeof(Lucky12_SoundManager));
            Obj("EventSystem", root.transform, typeof(UB_EvenetSystem));
            // UB_Girl_Start.Destroyee_Old_ThrowCards finds this object with GameObject.Find before
            // calling ClOSE_SPINED_VALUE. Find sees only active objects, so the box is hidden by
            // zero scale rather than deactivated.
            Obj("WinValueBox", root.transform).transform.localScale = Vector3.zero;
            m.TxtPlayChips = Txt("TxtPlayChips", root.transform, "0");
            m.TxtTotalBalance = Txt("TxtTotalBalance", root.transform, "0");

            GameObject board = Obj("Board", root.transform);
            // The Andar and Bahar boxes sit 10 units apart on x.
            m.Andar_NumberHendler = ChipBox<UB_Number_Hendler>("Andar", board.transform, new Vector3(3000, 0, 0));
            m.Andar_NumberHendler.Type = "U";
            m.Bahar_NumberHendler = ChipBox<UB_Number_Hendler>("Bahar", board.transform, new Vector3(3010, 0, 0));
            m.Bahar_NumberHendler.Type = "B";
            Set(m, "AllBox_LIST", new List<UB_Number_Hendler> { m.Andar_NumberHendler, m.Bahar_NumberHendler });
            Set(m, "Last_BETBOX_LIST", new List<UB_Number_Hendler>());

            GameObject chips = Obj("Chips", root.transform);
            m.BetSelection_Ring = Obj("BetSelection_Ring", chips.transform);
            for (int i = 0; i < 5; i++)
            {
                // Chip i gets the i-th value and sits at x = i * 10, so i = 3 makes "Chip100" at x
                // = 30.
                int value = new[] { 5, 10, 50, 100, 500 }[i];
                GameObject c = Obj("Chip" + value, chips.transform, typeof(Image), typeof(Button), typeof(UB_Bet_Selection));
                c.transform.localPosition = new Vector3(i * 10, 0, 0);
                Set(c.GetComponent<UB_Bet_Selection>(), "MyValue", value);
            }

            UB_Girl_Start girl = Add<UB_Girl_Start>("Dealer", root.transform);
            GameObject card = Root("Card");
            // UB_Girl_Start.Throw_Card sets the Image sprite on every copy of this prefab, so the
            // template itself must carry the Image.
            card.AddComponent<Image>();
            girl.Card_Prefab = Engine.MakePrefab(card);
            UB_History hist = Add<UB_History>("History", root.transform);
            hist.WIn_History_List = HistCards(hist.transform, typeof(Sorat_HistCard), 10);
            Add<UB_Congratulation>("Congratulation", root.transform).transform.localScale = Vector3.zero;
            Component panel = InfoPanel(root.transform, typeof(UB_GameInfo), typeof(Wheel_PFB_Hist), typeof(Sorat_PFB_Report), typeof(Sorat_History_Result));

            // Girl_Active, CenterCardAnim and the BTN_ fields are not assigned in this method and
            // are used only after Wire(root), so the lines below must stay after it.
            Wire(root);
            m.Girl_Active.SetActive(false);
            m.CenterCardAnim.SetActive(false);
            OnClick(m.BTN_BET, m, "BET_SEND");
            OnClick(m.BTN_CENCEL_BET, m, "CLICK_CENCEL_BET");
            OnClick(m.BTN_REPET, m, "CLICK_REPET");
            OnClick(m.BTN_TAKE, m, "TAKE");
            // InfoPanel returns a Component, so it is cast to MonoBehaviour to bind the info
            // screen's OPEN_INFO_SCREEN handler the way the manager's handlers are bound.
            OnClick(m.BTN_INFO, (MonoBehaviour)panel, "OPEN_INFO_SCREEN");
            // These three handlers are passed as delegates, unlike the ones above, which are bound
            // by method name.
            Btn("BTN_DOUBLE", root.transform, m.CLICK_DOUBLE);
            Btn("BTN_CLEAR", root.transform, m.CLICK_CLEAR);
            Btn("BTN_CLOSE", root.transform, m.CLOSE_GAME);
        }
    }
}
