/*
 * Tests drive Report, the INI settings, the events dialog and the main window against a local-file
 * event log written through cFeeder. The constructor points Mono's event log and GB.INI at a fresh
 * temporary folder, so each test starts with no source, no entries and no settings. Parallel runs
 * are turned off because the environment variable and GB.INI are shared by the whole process.
 * Helpers feed log lines, build a Report, write settings and press buttons by control name.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReportRuby
{
    /// <summary>
    /// Each test has its own "Рубин" log (Mono's local-file log) and settings file in a new
    /// temporary folder.
    /// </summary>
    public class Tests
    {
        public Tests()
        {
            // xUnit creates a new instance for each test, so each test gets its own GUID-named
            // folder and never sees another test's log.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            // cFeeder strips the "local:" prefix with Substring(6) to find this folder.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + dir);
            GB.INI = new cIniFile(Path.Combine(dir, "ReportRuby.ini"));
        }

        // Creates the source first, so that Report's constructor shows no message box.
        static void Feed(params string[] lines)
        {
            EventLog.CreateEventSource("ДКСРубин", "Рубин");
            foreach (string line in lines)
            {
                cFeeder.Write(line);
            }
        }

        static Report Read(params string[] lines)
        {
            Feed(lines);
            // Execute loads the entries into EventLogList and marks the lifts that reported.
            Report report = new Report();
            report.Execute();
            return report;
        }

        static void Settings(string start, string end, string[] lifts, params string[] events)
        {
            // Dates go through DateTime.Parse and ToString, so they are stored in the format
            // SaveIni writes. Lifts are ticked only under section UMS0.
            GB.INI.IniWriteValue("Global", "StartPeriod", DateTime.Parse(start).ToString());
            GB.INI.IniWriteValue("Global", "EndPeriod", DateTime.Parse(end).ToString());
            foreach (string lift in lifts)
            {
                GB.INI.IniWriteValue("UMS0", lift + "-Active", "True");
            }
            foreach (string name in events)
            {
                GB.INI.IniWriteValue("Events", name, "True");
            }
        }

        /// <summary>
        /// Controls looks the button up by its Name, and PerformClick runs its Click handler as a
        /// user click would.
        /// </summary>
        static void Click(Form form, string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        [Fact]
        public void IniFileGivesDefaultsAndKeepsOtherKeysOnWrite()
        {
            // A key that is not in the file returns the supplied default.
            Assert.Equal("нет", GB.INI.IniReadValue("Global", "StartPeriod", "нет"));
            GB.INI.IniWriteValue("Global", "StartPeriod", "1");
            GB.INI.IniWriteValue("Global", "EndPeriod", "2");
            GB.INI.IniWriteValue("Events", "Норма", "True");
            // Rewriting a key replaces only its value; other keys and sections keep theirs.
            GB.INI.IniWriteValue("Global", "StartPeriod", "3");
            Assert.Equal("3", GB.INI.IniReadValue("Global", "StartPeriod", ""));
            Assert.Equal("2", GB.INI.IniReadValue("Global", "EndPeriod", ""));
            Assert.Equal("True", GB.INI.IniReadValue("Events", "Норма", ""));
            // Keys belong to their section: EndPeriod exists only in Global, so Events returns the
            // default.
            Assert.Equal("нет", GB.INI.IniReadValue("Events", "EndPeriod", "нет"));
        }

        [Fact]
        public void EventsDialogShowsSavedTicksAndAppliesEveryItem()
        {
            GB.INI.IniWriteValue("Events", "Норма", "True");
            fEvents form = new fEvents();
            form.Show();
            CheckedListBox list = form.checkedListBoxStatusPKLGSM;
            // The dialog offers 284 event names, and only "Норма" starts ticked, as saved.
            Assert.Equal(284, list.Items.Count);
            Assert.Equal(new object[] { "Норма" }, list.CheckedItems.Cast<object>());
            Click(form, "buttonSelectAll");
            Assert.Equal(284, list.CheckedItems.Count);
            Click(form, "buttonCancelAll");
            Assert.Empty(list.CheckedItems);
            // Only the last item is ticked before Apply. Apply writes every item, so "Норма",
            // saved as True, becomes "False".
            list.SetItemChecked(283, true);
            Click(form, "buttonApply");
            form.Close();
            Assert.Equal("False", GB.INI.IniReadValue("Events", "Норма", ""));
            Assert.Equal("False", GB.INI.IniReadValue("Events", (string)list.Items[0], ""));

            fEvents again = new fEvents();
            again.Show();
            // A new dialog reads the saved ticks back.
            Assert.Equal(new object[] { list.Items[283] }, again.checkedListBoxStatusPKLGSM.CheckedItems.Cast<object>());
            again.Close();
        }

        [Fact]
        public void ExecuteMarksReportingLiftsAndKeepsLastAddress()
        {
            // The last two lines come from the same lift with different addresses.
            Report report = Read("0;1;ул. Ленина, 1;Норма", "127;255;старый;Норма", "127;255;пр. Мира, 5;Пожар");
            Assert.Equal(3, report.EventLogList.Count);
            Assert.True(report.UMS[0].Active && report.UMS[0].PKL[1].Active && report.UMS[127].PKL[255].Active);
            // UMS 1 and PKL 2 never appear in the log, so they stay inactive.
            Assert.False(report.UMS[1].Active || report.UMS[0].PKL[2].Active);
            Assert.Equal("ул. Ленина, 1", report.UMS[0].PKL[1].Address);
            // The later entry's address replaces the earlier one.
            Assert.Equal("пр. Мира, 5", report.UMS[127].PKL[255].Address);
        }

        [Fact]
        public void ListKeepsTickedEventsOfEnabledLiftsInPeriod()
        {
            // With period 26 00:00 to 28 00:00, event "Потеря связи" ticked and only PKL1 enabled,
            // each entry is judged as follows. 25 23:59 is before the start and fails; 26 00:00
            // passes, so the start is inclusive. "Норма" is not ticked and fails. PKL2 is not
            // enabled and fails. 28 00:00 fails, so the end is excluded.
            Report report = Read(
                "0;1;a;Потеря связи;2012-06-25 23:59",
                "0;1;a;Потеря связи;2012-06-26 00:00",
                "0;1;a;Норма;2012-06-26 10:00",
                "0;2;b;Потеря связи;2012-06-26 10:00",
                "0;1;a;Потеря связи;2012-06-28 00:00");
            Settings("2012-06-26", "2012-06-28", new[] { "PKL1" }, "Потеря связи");
            report.LoadIni_List();
            Assert.Equal(new[] { false, true, false, false, false },
                report.EventLogList.Cast<EventLogEntry>().Select(report.Filter));
        }

        [Fact]
        public void SummaryClosesBreaksByNormaEvenUntickedAndAtPeriodEnd()
        {
            // For PKL1 the break opens at 10:00, and the second loss at 10:10 does not restart it.
            // "Норма" at 10:30 closes it although "Норма" is not ticked, giving 30 minutes. The
            // PKL2 stop at 17:00 is never followed by "Норма", so it runs to the period end at
            // 18:00, giving 1 hour.
            Report report = Read(
                "0;1;a;Потеря связи;2012-06-26 10:00",
                "0;1;a;Потеря связи;2012-06-26 10:10",
                "0;1;a;Норма;2012-06-26 10:30",
                "0;2;b;Нажата кнопка СТОП;2012-06-26 17:00");
            Settings("2012-06-26", "2012-06-26 18:00", new[] { "PKL1", "PKL2" }, "Потеря связи", "Нажата кнопка СТОП");
            report.LoadIni_Summ();
            report.CalcSummEvents();
            // The second call still gives these totals, so CalcSummEvents recomputes rather than
            // adding to earlier results.
            report.CalcSummEvents();
            Assert.Equal(TimeSpan.FromMinutes(30), report.UMS[0].PKL[1].Break_times);
            Assert.Equal(TimeSpan.FromHours(1), report.UMS[0].PKL[2].Break_times);
        }

        [Fact]
        public void GetStatusSortsNormalSecurityAndBreakTexts()
        {
            // Read with no lines still registers the source and builds a Report, which is all
            // GetStatus needs here.
            Report report = Read();
            Assert.Equal(StatusLift.Normal, report.GetStatus("Норма"));
            Assert.Equal(StatusLift.Security_Alarm, report.GetStatus("Сработала охранная сигнализация"));
            Assert.Equal(StatusLift.Security_Fire, report.GetStatus("Пожар"));
            Assert.Equal(StatusLift.Security_Break, report.GetStatus("Неисправность охраны"));
            Assert.Equal(StatusLift.Security_MP, report.GetStatus("Сработала охранная сигнализация машинного помещения"));
            Assert.Equal(StatusLift.Break, report.GetStatus("Потеря связи"));
        }

        [Fact]
        public void MainWindowShowsListAndDowntimeOfTickedLiftInPeriod()
        {
            // The entry at 27 09:00 lies after the end of the period set below, 27 00:00.
            Feed("0;1;ул. Ленина, 1;Потеря связи;2012-06-26 10:00",
                "0;1;ул. Ленина, 1;Норма;2012-06-26 10:30",
                "0;2;пр. Мира, 5;Потеря связи;2012-06-26 11:00",
                "0;1;ул. Ленина, 1;Потеря связи;2012-06-27 09:00");
            GB.INI.IniWriteValue("Events", "Потеря связи", "True");
            fMain form = new fMain();
            form.Show();
            ((DateTimePicker)form.Controls["dateTimePickerStart"]).Value = new DateTime(2012, 6, 26);
            ((DateTimePicker)form.Controls["dateTimePickerEnd"]).Value = new DateTime(2012, 6, 27);
            CheckedListBox lifts = (CheckedListBox)form.Controls["checkedListBoxLifts"];
            Assert.Equal(new object[] { "УМС 0, ПКЛ 1: ул. Ленина, 1", "УМС 0, ПКЛ 2: пр. Мира, 5" }, lifts.Items.Cast<object>());
            // Only PKL1 is ticked; PKL2 stays unticked.
            lifts.SetItemChecked(0, true);

            // Only PKL1's 10:00 loss passes: "Норма" is not a ticked event, PKL2 is unticked and
            // 27 09:00 is out of the period. The row's columns are time, UMS, PKL, address and
            // event.
            Click(form, "buttonList");
            ListViewItem entry = Assert.Single(((ListView)form.Controls["listViewEvents"]).Items.Cast<ListViewItem>());
            Assert.Equal(new[] { new DateTime(2012, 6, 26, 10, 0, 0).ToString(), "0", "1", "ул. Ленина, 1", "Потеря связи" },
                entry.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

            // PKL1's break, 10:00 to 10:30, shows as 00:30:00, and unticked PKL2 is left out.
            Click(form, "buttonSumm");
            ListViewItem lift = Assert.Single(((ListView)form.Controls["listViewSumm"]).Items.Cast<ListViewItem>());
            Assert.Equal(new[] { "0", "1", "ул. Ленина, 1", "00:30:00" }, lift.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            form.Close();
        }
    }
}
