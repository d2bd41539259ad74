/*
 * Loads every entry of the Windows event log "Рубин", marks the UMS/PKL slots that have events
 * (EventID, CategoryNumber) and totals each lift's break time over a reporting period. Execute
 * must run first to fill EventLogList and set the Active flags. LoadIni_List or LoadIni_Summ then
 * reads the period, the per-lift Enable flags and the checked event names from GB.INI. Filter and
 * CalcSummEvents depend on both steps, and GetStatus decides which filtered messages start or end
 * a break in the cPKL timers.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
namespace ReportRuby
{
    class Report
    {
        /// <summary>
        /// The period is half-open: Filter keeps entries with StartPeriod &lt;= TimeWritten &lt;
        /// EndPeriod.
        /// </summary>
        public System.DateTime StartPeriod = new DateTime(2012, 6, 26);
        public System.DateTime EndPeriod = new DateTime(2012, 6, 28);
        BitArray Lifts;
        EventLog eventLog;
        /// <summary>
        /// Execute fills this in the log's own order, and CalcSummEvents pairs breaks in that same
        /// order.
        /// </summary>
        public ArrayList EventLogList;
        /// <summary>
        /// Indexed by EventID; each entry holds 256 lifts indexed by CategoryNumber, and the
        /// constructor fills every slot.
        /// </summary>
        public cUMS[] UMS = new cUMS[128];
        /// <summary>
        /// Null until a LoadIni method runs.
        /// </summary>
        public ArrayList Events;
         public Report()
        {
            int i;


            // Creates the source and log on first run; if the source still does not exist
            // afterwards, only a message box reports it and construction goes on.
            if (!EventLog.SourceExists("ДКСРубин"))
            {   MessageBox.Show("Создание журнала");
            EventLog.CreateEventSource(
                "ДКСРубин", "Рубин");
             if (!EventLog.SourceExists("ДКСРубин"))
            {
               MessageBox.Show( "Ошибка создания журнала");
               }
            }

             eventLog = new EventLog("Рубин");
            eventLog.EnableRaisingEvents = false;
            EventLogList = new ArrayList(eventLog.Entries.Count);
            Lifts = new BitArray(32768); //128x256
            UMS = new cUMS[128];
            // Every slot gets an object, so any in-range EventID and category finds one without a
            // null check.
            for (i = 0; i < 128; i++)
            {
                UMS[i] = new cUMS();
                UMS[i].PKL = new cPKL[256];
                for (int j = 0;j<256; j++){
                    UMS[i].PKL[j] = new cPKL();
                }
            }
        }

         /// <summary>
         /// Rebuilds EventLogList and marks slots Active; nothing in this class clears Active, so
         /// slots seen in an earlier call stay marked.
         /// </summary>
         public ArrayList Execute()
         {
             EventLogList.Clear();
             int UMS_ID, PKL_ID;
             string address;

             foreach (EventLogEntry entry in eventLog.Entries)
             {
                 EventLogList.Add(entry);//Добавление всех событий

                 //Получение параметров УМС и ПКЛ
                 UMS_ID = entry.EventID;
                 // The category is the lift index. It must be within 0..255, and EventID within
                 // 0..127, or indexing throws here, where nothing catches it.
                 PKL_ID = entry.CategoryNumber;
                 // The data is decoded with the system default code page, and a later entry for
                 // the same slot overwrites the address.
                 address = System.Text.Encoding.Default.GetString(entry.Data);

                //Маркерирование УМС и ПКЛ по которым были получены события
                 UMS[UMS_ID].Active = true;
                 UMS[UMS_ID].PKL[PKL_ID].Active = true;
                 UMS[UMS_ID].PKL[PKL_ID].Address = address;
             }
             return EventLogList;
         }
         
        /// <summary>
        /// Returns true only for an entry inside the period whose UMS and PKL are Active, whose PKL
        /// is Enable, and whose message exactly equals the Name of an Active item in Events. Any
        /// exception, such as an out-of-range index or Events still being null, is swallowed and
        /// gives false.
        /// </summary>
        public bool Filter(EventLogEntry entry)
        {
            bool filtering = false;
            //событие проверяется по периоду, по активности УМС и ПКЛ,
            //потом сравнивается с тем что указано в "Выбранные/все события"(отмечены ли галочки)
                try
                {
                        DateTime dt = entry.TimeWritten;
                        int UMS_ID = entry.EventID;
                        int PKL_ID = entry.CategoryNumber;
                        string message = entry.Message;
                        if ((dt >= StartPeriod) &&
                            (dt < EndPeriod) &&
                            UMS[UMS_ID].Active &&
                            UMS[UMS_ID].PKL[PKL_ID].Active &&
                             UMS[UMS_ID].PKL[PKL_ID].Enable)
                        {
                            foreach (cEventsCheck check in Events)
                            {
                                if (check.Name == message && check.Active)
                                {
                                    filtering = true;
                                    break;
                                }
                            }
                        }
                }
                catch{
                }
                return filtering;
        }

        /// <summary>
        /// Recomputes Break_times for every active lift. Example: Break at 10:00, Break at 10:10,
        /// Normal at 10:30, Break at 23:00, and EndPeriod at the next midnight. The second Break is
        /// ignored, 30 min are added at 10:30 and 1 h by the closing pass, for a total of 1 h 30
        /// min.
        /// </summary>
        public void CalcSummEvents()
        {
            foreach (cUMS ums in UMS)
            {
                foreach (cPKL pkl in ums.PKL)
                {
                    if (pkl.Active)
                    {
                        // AddNormalEvent here only acts on a lift still in Break from an earlier
                        // pass.
                        pkl.Break_times = new TimeSpan(0);
                        pkl.AddNormalEvent(StartPeriod);
                    }
                }
            }

            DateTime time;
            int UMS_ID, PKL_ID;
            string message;
            foreach (EventLogEntry log in EventLogList)
            {
                if (Filter(log))
                {
                    //Считывание параметров события
                    time = log.TimeWritten;
                    UMS_ID = log.EventID;
                    PKL_ID = log.CategoryNumber;
                    message = log.Message;

                    //Формирование статистики
                    switch (GetStatus(message))
                    {
                        case StatusLift.Normal:
                            UMS[UMS_ID].PKL[PKL_ID].AddNormalEvent(time);
                            break;
                        case StatusLift.Break:
                            UMS[UMS_ID].PKL[PKL_ID].AddBreakEvent(time);
                            break;
                        // Empty and the Security statuses leave the timers unchanged.
                        default:
                            break;
                    }
                }
            }

            // Closes any break still open, counting it up to EndPeriod.
            foreach (cUMS ums in UMS)
            {
                foreach (cPKL pkl in ums.PKL)
                {
                    if (pkl.Active)
                    {
                        pkl.AddNormalEvent(EndPeriod);
                    }
                }
            }
        }

        /// <summary>
        /// The first matching branch wins, and any text not listed, including an empty one, counts
        /// as Break. message must not be null.
        /// </summary>
        public StatusLift GetStatus(string message)
        {

            StatusLift status = StatusLift.Empty;

            if ((message.Equals("Норма")) || 
                (message.Equals("Пассажир в кабине")) ||
                (message.Equals("Включен главный привод вверх")) ||
                (message.Equals("Включен главный привод вниз")) ||
                (message.Equals("Включен главный привод")) ||
                (message.Equals("22: режим погрузки")) ||
                (message.Equals("Закрытие дверей")) ||
                (message.Equals("Открытие дверей")) ||
                (message.Equals("Режим Погрузка")) ||
                (message.Equals("NOR: Нормальная работа"))||
                (message.Equals("IDL: Состояние “Idle” (лифт ”спит”)"))||
                (message.Equals("PKS: Режим парковки"))||
                (message.Equals("PRK: Парковка")) ||
                (message.Equals("SHO: Режим “Шаббат”")) ||
                (message.Equals("CES: Приказ кабины – экспресс")))

            {
                status = StatusLift.Normal;
            }
            else if ((message.Equals("Норма")))
            {
                status = StatusLift.Security_Normal;
            }
            else if (message.Equals("Сработала охранная сигнализация"))
            {
                status = StatusLift.Security_Alarm;
            }
            else if (message.Equals("Пожар"))
            {
                status = StatusLift.Security_Fire;
            }
           else if (message.Equals("Неисправность охраны"))
            {
                status = StatusLift.Security_Break;
            }
            else if (message.Equals("Сработала охранная сигнализация машинного помещения"))
            {
                status = StatusLift.Security_MP;
            }
            else
            {
                status = StatusLift.Break;
            }
            return status;
        }

        /// <summary>
        /// Enable is read only for slots already Active, so Execute should run first; other slots
        /// keep their Enable value. Keys look like section "UMS3", key "PKL17-Active", with default
        /// False.
        /// </summary>
        public void LoadIni_List()
        {
            // Parsed with the current culture. A missing key gives today, so with both keys
            // missing the period runs from today 00:00 to today 00:00 and Filter passes nothing.
            // An unparsable value throws.
            StartPeriod = System.Convert.ToDateTime(GB.INI.IniReadValue("Global", "StartPeriod", System.DateTime.Now.ToShortDateString()));
            EndPeriod = System.Convert.ToDateTime(GB.INI.IniReadValue("Global", "EndPeriod", (System.DateTime.Now).ToShortDateString()));

            int i, j;
            bool stat;

            for (i = 0; i < 128; i++)
            {
                if (UMS[i].Active)
                {
                    for (j = 0; j < 256; j++)
                    {
                        if (UMS[i].PKL[j].Active)
                        {
                            stat = Convert.ToBoolean(GB.INI.IniReadValue("UMS" + i.ToString(), "PKL" + j.ToString() + "-Active", "False"));
                            UMS[i].PKL[j].Enable = stat;
                        }
                    }
                }
            }

            // The form only supplies the checklist texts used as event names, and the loop assumes
            // the list has at least 284 items.
            fEvents form = new fEvents();
            Events = new ArrayList();
            Events.Clear();

            for (i = 0; i < 284; i++)
            {
                string name = form.checkedListBoxStatusPKLGSM.Items[i] as String;
                // Each name is a key in section "Events", and a missing key leaves that event
                // unchecked.
                stat = Convert.ToBoolean(GB.INI.IniReadValue("Events", name, "False"));
                cEventsCheck check = new cEventsCheck();
                check.Name = name;
                check.Active = stat;
                Events.Add(check);
            }
            form.Dispose();
        }


        /// <summary>
        /// Same as LoadIni_List except for the two forced messages below.
        /// </summary>
        public void LoadIni_Summ()
        {
            StartPeriod = System.Convert.ToDateTime(GB.INI.IniReadValue("Global", "StartPeriod", System.DateTime.Now.ToShortDateString()));
            EndPeriod = System.Convert.ToDateTime(GB.INI.IniReadValue("Global", "EndPeriod", (System.DateTime.Now).ToShortDateString()));


            int i, j;
            bool stat;

            for (i = 0; i < 128; i++)
            {
                if (UMS[i].Active)
                {
                    for (j = 0; j < 256; j++)
                    {
                        if (UMS[i].PKL[j].Active)
                        {
                            stat = Convert.ToBoolean(GB.INI.IniReadValue("UMS" + i.ToString(), "PKL" + j.ToString() + "-Active", "False"));
                            UMS[i].PKL[j].Enable = stat;
                        }
                    }
                }
            }
            fEvents form = new fEvents();
            Events = new ArrayList();
            Events.Clear();

            for (i = 0; i < 284; i++)
            {
                string name = form.checkedListBoxStatusPKLGSM.Items[i] as String;
                stat = Convert.ToBoolean(GB.INI.IniReadValue("Events", name, "False"));
                // These Normal messages always pass Filter, so a break can close before EndPeriod
                // even when they are unchecked in the INI file.
                if ((name == "Норма")||(name == "NOR: Нормальная работа"))
                {
                    stat = true;
                }
                cEventsCheck check = new cEventsCheck();
                check.Name = name;
                check.Active = stat;
                Events.Add(check);
            }
            form.Dispose();
        }
    }

    class cEventsCheck
    {
        public string Name;
        public bool Active;
    }
}
