/*
 * Main window of the report: on load it builds a Report, reads the event log and the settings,
 * fills the period pickers and lists every lift that has reported, ticked as the settings say. The
 * list and downtime buttons first write the pickers and ticks back to the INI file and then have
 * Report reload them. The result shown therefore uses what is on screen, not what was read at
 * load.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ReportRuby
{
    public partial class fMain : Form
    {
        /// <summary>
        /// Created in fMain_Load, and the button handlers use it, so they rely on Load having run
        /// first.
        /// </summary>
        Report report;

        public fMain()
        {
            InitializeComponent();
        }

        private void fMain_Load(object sender, EventArgs e)
        {
            report = new Report();
            // Execute marks which lifts have reported, and the loop below reads that through
            // Active. Enable is read only after LoadIni_List has also run.
            report.Execute();
            report.LoadIni_List();
            dateTimePickerStart.Value = report.StartPeriod;
            dateTimePickerEnd.Value = report.EndPeriod;
            // The grid is 128 UMS by 256 PKL, and only active lifts get an item, added in this
            // i-then-j order. SaveIni walks the same order, so item k maps back to the right lift.
            // For example, if only UMS 0 PKL 1 and PKL 2 are active, item 0 is PKL 1 and item 1 is
            // PKL 2.
            for (int i = 0; i < 128; i++)
            {
                for (int j = 0; j < 256; j++)
                {
                    cPKL pkl = report.UMS[i].PKL[j];
                    if (pkl.Active)
                    {
                        checkedListBoxLifts.Items.Add("УМС " + i.ToString() + ", ПКЛ " + j.ToString() + ": " + pkl.Address, pkl.Enable);
                    }
                }
            }
        }

        // Saves the period and the lift ticks where LoadIni_List and LoadIni_Summ read them.
        private void SaveIni()
        {
            // Stored in the current culture's default DateTime format, the same form the tests
            // write.
            GB.INI.IniWriteValue("Global", "StartPeriod", dateTimePickerStart.Value.ToString());
            GB.INI.IniWriteValue("Global", "EndPeriod", dateTimePickerEnd.Value.ToString());
            int k = 0;
            for (int i = 0; i < 128; i++)
            {
                for (int j = 0; j < 256; j++)
                {
                    if (report.UMS[i].PKL[j].Active)
                    {
                        // k advances only for active lifts, so it counts list items. Section
                        // "UMSi", key "PKLj-Active" holds the tick as "True" or "False".
                        GB.INI.IniWriteValue("UMS" + i.ToString(), "PKL" + j.ToString() + "-Active", checkedListBoxLifts.GetItemChecked(k++).ToString());
                    }
                }
            }
        }

        private void buttonEvents_Click(object sender, EventArgs e)
        {
            // The using block disposes the modal dialog once it has closed.
            using (fEvents form = new fEvents())
            {
                form.ShowDialog(this);
            }
        }

        private void buttonList_Click(object sender, EventArgs e)
        {
            // Saving and then reloading makes Filter use the current pickers and ticks.
            SaveIni();
            report.LoadIni_List();
            listViewEvents.Items.Clear();
            foreach (EventLogEntry entry in report.EventLogList)
            {
                if (report.Filter(entry))
                {
                    // EventID carries the UMS number and CategoryNumber the PKL number. The
                    // address is decoded from Data with Encoding.Default, the encoding cFeeder
                    // uses to write it.
                    listViewEvents.Items.Add(new ListViewItem(new string[] {
                        entry.TimeWritten.ToString(),
                        entry.EventID.ToString(),
                        entry.CategoryNumber.ToString(),
                        System.Text.Encoding.Default.GetString(entry.Data),
                        entry.Message }));
                }
            }
        }

        private void buttonSumm_Click(object sender, EventArgs e)
        {
            SaveIni();
            report.LoadIni_Summ();
            // Only lifts that are both reporting and ticked are listed with their computed
            // downtime.
            report.CalcSummEvents();
            listViewSumm.Items.Clear();
            for (int i = 0; i < 128; i++)
            {
                for (int j = 0; j < 256; j++)
                {
                    cPKL pkl = report.UMS[i].PKL[j];
                    if (pkl.Active && pkl.Enable)
                    {
                        listViewSumm.Items.Add(new ListViewItem(new string[] {
                            i.ToString(), j.ToString(), pkl.Address, pkl.Break_times.ToString() }));
                    }
                }
            }
        }
    }
}
