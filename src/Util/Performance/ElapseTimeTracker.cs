/*
 * Collects timing statistics per named location and writes them as a text report. StoreElapseTime
 * keeps, under a lock on the shared dictionary, a running total, minimum, maximum and count per
 * key, plus a count and total for each of five duration bands. PrintTable, also reached through
 * Close, writes one block per key to a file under the common application data folder and then
 * clears the dictionary, so each report covers only the samples stored since the previous one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace VideoOS.Platform.Util.Performance
{
    public class ElapseTimeTracker
    {
        public Dictionary<string, TimeInfoClass> ElapseTime = new Dictionary<string, TimeInfoClass>();

        public void StoreElapseTime(string where, long elapseTime)
        {
            lock (ElapseTime)
            {
                TimeInfoClass info;
                // The first sample for a key sets Min, Max and Total to that value and cnt to 1,
                // so cnt is never zero for a stored entry, which keeps the average in PrintTable
                // from dividing by zero.
                if (!ElapseTime.ContainsKey(where))
                {
                    info = new TimeInfoClass();
                    info.Where = where;
                    info.Total = elapseTime;
                    info.Min = elapseTime;
                    info.Max = elapseTime;
                    info.cnt = 1;

                    ElapseTime.Add(where, info);
                }
                else
                {
                    info = ElapseTime[where];
                    info.cnt++;
                    info.Total += elapseTime;

                    if (elapseTime < info.Min) info.Min = elapseTime;
                    if (elapseTime > info.Max) info.Max = elapseTime;
                }

                // Dividing by 10000 treats elapseTime as 100-nanosecond ticks and truncates to
                // whole milliseconds; for example 1,234,567 ticks gives 123 ms, which falls in the
                // 100 to 250 band and adds to Cnt250 and Total250. Each sample lands in exactly
                // one band, so the five band totals add up to Total.
                long ms = elapseTime/10000;
                if (ms < 50)
                    info.Cnt50++;
                else if (ms < 100)
                    info.Cnt100++;
                else if (ms < 250)
                    info.Cnt250++;
                else if (ms < 500)
                    info.Cnt500++;
                else
                    info.CntOver500++;

                if (ms < 50)
                    info.Total50 += elapseTime;
                else if (ms < 100)
                    info.Total100 += elapseTime;
                else if (ms < 250)
                    info.Total250 += elapseTime;
                else if (ms < 500)
                    info.Total500 += elapseTime;
                else
                    info.TotalOver500 += elapseTime;
            }
        }

        public void PrintTable()
        {
            // With no samples stored, no file is created.
            if (ElapseTime != null && ElapseTime.Count > 0)
            {
                string appData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                string subPath = "Calbevia\\MIPSDK\\ElaptimeCounters";
                DateTime now = DateTime.Now;
                // The file name carries the current local time to the minute, so a second report
                // in the same minute overwrites the first.
                string name = Path.Combine(appData, subPath + now.ToString("yyyy-MM-dd_HH_mm", CultureInfo.InvariantCulture) + ".txt");
                TextWriter tw = new StreamWriter(name);

                lock (ElapseTime)
                {
                    foreach (TimeInfoClass info in ElapseTime.Values)
                    {
                        tw.WriteLine("------ Data for :" + info.Where);
                        tw.WriteLine("--- Total=" + info.Total/10000 + "ms");
                        tw.WriteLine("--- Min=" + info.Min/10000 + "ms");
                        tw.WriteLine("--- Max=" + info.Max/10000 + "ms");

                        tw.WriteLine("--- Cnt Total=" + info.cnt);
                        tw.WriteLine("--- Cnt under  50ms=" + info.Cnt50 + " (" + info.Total50/10000 + ")");
                        tw.WriteLine("--- Cnt under 100ms=" + info.Cnt100 + " (" + info.Total100/10000 + ")");
                        tw.WriteLine("--- Cnt under 250ms=" + info.Cnt250 + " (" + info.Total250/10000 + ")");
                        tw.WriteLine("--- Cnt under 500ms=" + info.Cnt500 + " (" + info.Total500/10000 + ")");
                        tw.WriteLine("--- Cnt over  500ms=" + info.CntOver500 + " (" + info.TotalOver500/10000 + ")");

                        // Each division is on integers, so the average is truncated to whole
                        // milliseconds.
                        tw.WriteLine("--- Avg=" + info.Total/info.cnt/10000 + "ms");
                    }

                    tw.Flush();
                    tw.Close();

                    ElapseTime.Clear();
                }
            }
        }

        public void Close()
        {
            PrintTable();
        }
    }

    public class TimeInfoClass
    {
        public long Total;

        public long CntOver500, Cnt500, Cnt250, Cnt100, Cnt50;
        public long TotalOver500, Total500, Total250, Total100, Total50;

        public long Min, Max, cnt;
        public string Where;
    }
}
