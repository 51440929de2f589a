/*
 * Fills a grid of day cells for one month and writes the picked date into a target text.
 * ShowCalendar stores the target, starts from the current month and opens the panel. MonthPrev and
 * MonthNext step _dateTime and redraw the grid. OnDateItemClick writes day/month/year, with no
 * zero padding, into the target and hides the panel. A date click relies on ShowCalendar having
 * set _target first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CalendarController : MonoBehaviour
{
    public static CalendarController Inst;

    public GameObject _calendarPanel;
    public Text _yearNumText;
    public Text _monthNumText;
    public List<Text> _dateItems;

    DateTime _dateTime;
    Text _target;

    void Awake()
    {
        Inst = this;
    }

    public void ShowCalendar(Text target)
    {
        _target = target;
        _dateTime = DateTime.Now;
        CreateCalendar();
        _calendarPanel.SetActive(true);
    }

    void CreateCalendar()
    {
        DateTime firstDay = new DateTime(_dateTime.Year, _dateTime.Month, 1);
        int index = (int)firstDay.DayOfWeek;
        int days = DateTime.DaysInMonth(_dateTime.Year, _dateTime.Month);
        for (int i = 0; i < _dateItems.Count; i++)
        {
            // If day 1 falls on a Wednesday, index is 3: cells 0 to 2 stay blank, cell 3 shows 1,
            // and cells past the month's last day are also blank.
            int day = i - index + 1;
            _dateItems[i].text = day >= 1 && day <= days ? day.ToString() : "";
        }
        _yearNumText.text = _dateTime.Year.ToString();
        _monthNumText.text = _dateTime.Month.ToString();
    }

    public void MonthPrev() { _dateTime = _dateTime.AddMonths(-1); CreateCalendar(); }
    public void MonthNext() { _dateTime = _dateTime.AddMonths(1); CreateCalendar(); }

    public void OnDateItemClick(string day)
    {
        if (day == "")
            return;
        _target.text = day + "/" + _dateTime.Month + "/" + _dateTime.Year;
        _calendarPanel.SetActive(false);
    }
}
