/*
 * Tracks one lift as a two-state Normal/Break machine that starts in Normal and adds the length of
 * each break to Break_times. A break opens only from Normal and closes only from Break, so
 * repeated events of the same kind are ignored and the earliest time counts.
 */
using System;

namespace ReportRuby
{
    class cPKL
    {
        public bool Active;
        public bool Enable;
        public string Address;

        private System.DateTime Current_normal_time;
        private System.DateTime Current_break_time;
        private Status Current_status;

        public void AddNormalEvent(DateTime time)
        {
            if (Current_status == Status.Break)
            {
                Current_status = Status.Normal;
                Current_normal_time = time;
                Break_times += time - Current_break_time;
            }
        }
        public void AddBreakEvent(DateTime time)
        {
            if (Current_status == Status.Normal)
            {
                Current_status = Status.Break;
                Current_break_time = time;
            }
        }

        public TimeSpan Break_times = new TimeSpan();

        enum Status { Normal, Break };


    }
}
