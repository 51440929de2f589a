/*
 * Turns a JSON ticket or report into a text file. Print writes a title line, then one "field:
 * value" line for each listed field the data has, in list order and with quote characters trimmed.
 * The file goes into a print folder under Application.persistentDataPath. Print then logs the path
 * and stops the shared loader.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;

// Writes a ticket or a report as a text file into the print folder of the user's data folder (the printer itself is not driven).
public class PrintingManager : MonoBehaviour
{
    public static PrintingManager Instance;

    static readonly string[] TicketFields = { "ticket_id", "game_id", "draw_date", "create_date", "total_bet_amount", "total_win_amount", "result_card", "status" };
    static readonly string[] ReportFields = { "user_name", "play_amount", "win_amount", "claim_amount", "unclaim_amount", "end_amount", "commission_amount", "ntp_amount" };

    void Awake()
    {
        Instance = this;
    }

    public void GetTicketDataForPrint(JSONObject data)
    {
        // Without a ticket_id, the current DateTime.Now.Ticks value names the file.
        string id = data.HasField("ticket_id") ? data.GetField("ticket_id").ToString().Trim(Casino_Config.Inst.trim_char_arry) : DateTime.Now.Ticks.ToString();
        Print("ticket_" + id + ".txt", "TICKET", data, TicketFields);
    }

    public void GenerateFileForPrint_REPORT(JSONObject data)
    {
        // Names go down to the second, so two reports in the same second share one name, and
        // File.WriteAllText keeps only the later one.
        Print("report_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt", "REPORT", data, ReportFields);
    }

    void Print(string fileName, string title, JSONObject data, string[] fields)
    {
        StringBuilder text = new StringBuilder(title + "\n");
        foreach (string field in fields)
        {
            if (data.HasField(field))
                text.Append(field + ": " + data.GetField(field).ToString().Trim(Casino_Config.Inst.trim_char_arry) + "\n");
        }
        string folder = Path.Combine(Application.persistentDataPath, "print");
        Directory.CreateDirectory(folder);
        string file = Path.Combine(folder, fileName);
        File.WriteAllText(file, text.ToString());
        Debug.Log("Printed " + file);
        PreeLoader.Inst.Stop_Loader();
    }
}
