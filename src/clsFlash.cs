/*
 * Downloads a span of flash pages from the device one page at a time and turns them into CSV
 * files. DownloadPages clears cached pages, creates a clsFlashRequest covering the starts area
 * through the longs area, and requests the first page. Each reply handed to ProcessPageData is
 * cached by page number, and only a reply for the request's current page triggers the next
 * request. After the last page, WriteFiles splits the starts area evenly into num_starts start
 * files and writes every long point to longs.csv. ConfigurePages must run before a download so the
 * page bounds and num_starts are set.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace NordaLia
{
    /// <summary>
    /// Cursor over an inclusive page range: for first 10 and last 12 it yields 10, 11 and 12, and
    /// the next NextPage call returns false.
    /// </summary>
    public class clsFlashRequest
    {
        public readonly int first_page;
        public readonly int last_page;
        private int curr_page;

        public clsFlashRequest(int first_page, int last_page)
        {
            this.first_page = first_page;
            this.last_page = last_page;
            curr_page = first_page;
        }

        public int GetCurrPageNum()
        {
            return curr_page;
        }

        public bool NextPage()
        {
            if (curr_page >= last_page)
                return false;
            curr_page++;
            return true;
        }
    }

    public class clsFlash
    {
        private const int START_HEADER_BYTES = 8;   //PD time, PU time
        private const int LONG_PT_BYTES = 8;        //packed time, data point

        public int starts_first_page;
        public int starts_last_page;
        public int longs_first_page;
        public int longs_last_page;
        public int num_starts;

        public clsFlashRequest flash_req;
        private string download_folder;
        /// <summary>
        /// Received page packets keyed by page number; WriteFiles reads only from here, so every
        /// page it indexes must have arrived or a KeyNotFoundException follows.
        /// </summary>
        private Dictionary<int, clsPacket> pages = new Dictionary<int, clsPacket>();

        public void ConfigurePages(int starts_first_page, int starts_last_page, int longs_first_page, int longs_last_page, int num_starts)
        {
            this.starts_first_page = starts_first_page;
            this.starts_last_page = starts_last_page;
            this.longs_first_page = longs_first_page;
            this.longs_last_page = longs_last_page;
            this.num_starts = num_starts;
        }

        public void GetFlashPage(ushort page)
        {
            clsPacket pak = new clsPacket(PC_CMD.PC_GET_PAGE);
            pak.SetPage(page);
            Common.SendPacket(pak);
        }

        public void InvalidatePages(int first, int last)
        {
            for (int page = first; page <= last; page++)
            {
                pages.Remove(page);
            }
        }

        //reads pages starts_first..longs_last, then writes the files into folder
        public void DownloadPages(string folder)
        {
            download_folder = folder;
            // Clearing the range first means WriteFiles cannot pick up a page cached by an earlier
            // download.
            InvalidatePages(starts_first_page, longs_last_page);
            flash_req = new clsFlashRequest(starts_first_page, longs_last_page);

            // Counts pages inclusively, so starts_first_page 4 and longs_last_page 9 give a
            // maximum of 6.
            Program.this_form.toolStripProgressBar1.Maximum = longs_last_page - starts_first_page + 1;
            Program.this_form.toolStripProgressBar1.Value = 0;
            Program.this_form.toolStripStatusLabel1.Text = "Downloading Data...";
            GetFlashPage((ushort)starts_first_page);
        }

        public void ProcessPageData(clsPacket pak)
        {
            int page = pak.GetFirstData();
            clsPacket page_pak = new clsPacket();
            // Keeps its own packet holding the bytes up to the end of the page data, so later
            // reads use this stored packet rather than pak.
            Array.Copy(pak.data, page_pak.data, Common.PAK_PAGE_DATA_OFFSET + Common.PAGE_BYTES);
            pages[page] = page_pak;

            // Replies with no active request, or for a page other than the current one, are cached
            // but do not advance the download, so a repeated reply cannot send a second request.
            if (flash_req == null || page != flash_req.GetCurrPageNum())
                return;

            Program.this_form.toolStripProgressBar1.Value = page - flash_req.first_page + 1;
            if (flash_req.NextPage())
            {
                GetFlashPage((ushort)flash_req.GetCurrPageNum());
            }
            else
            {
                WriteFiles();
                Program.this_form.toolStripProgressBar1.Value = 0;
                Program.this_form.toolStripStatusLabel1.Text = Common.IDLE_TEXT;
            }
        }

        private void WriteFiles()
        {
            enumSamplingRate rate = Common.syncrite.config.ReturnSamplingRate();
            // Integer division: starts pages 0..11 with num_starts 3 give 4 pages per start, so
            // start 1 covers pages 4..7. A num_starts of zero throws DivideByZeroException.
            int pages_per_start = (starts_last_page - starts_first_page + 1) / num_starts;

            for (int start = 0; start < num_starts; start++)
            {
                int first = starts_first_page + start * pages_per_start;
                List<string> rows = new List<string>();
                for (int page = first; page < first + pages_per_start; page++)
                {
                    // Only the first page of each start begins with the header bytes; every later
                    // page holds samples from its first data byte.
                    int offset = Common.PAK_PAGE_DATA_OFFSET + (page == first ? START_HEADER_BYTES : 0);
                    for (; offset < Common.PAK_PAGE_DATA_OFFSET + Common.PAGE_BYTES; offset += Common.BYTES_PER_SAMPLE)
                    {
                        // The time column is the row index times the start period for the current
                        // rate, so the fourth row shows 3 times that period.
                        rows.Add(CsvRow((rows.Count * Common.CalcStartPeriod(rate)).ToString(Common.CultureFormat), pages[page].GetDataPt(offset)));
                    }
                }

                // Header lines go above the rows, with the row count in the last slot and the PD
                // and PU times read from the start's first page.
                string[] header = new string[Common.CSV_FILE_OFFSET_STARTS];
                header[Common.CSV_FILE_TYPE] = DATASET_TYPE.START.ToString();
                header[Common.CSV_FILE_STARTS_RATE] = rate.ToString();
                header[Common.CSV_FILE_STARTS_PD_INDEX] = TimeText(pages[first].GetPDTime());
                header[Common.CSV_FILE_STARTS_PU_INDEX] = TimeText(pages[first].GetPUTime());
                header[Common.CSV_FILE_OFFSET_STARTS - 1] = rows.Count.ToString();
                WriteCsv("start_" + (start + 1) + ".csv", header, rows);
            }

            List<string> long_rows = new List<string>();
            for (int page = longs_first_page; page <= longs_last_page; page++)
            {
                byte[] data = pages[page].data;
                for (int i = 0; i < Common.PTS_PER_AVG_PAGE; i++)
                {
                    int offset = Common.PAK_PAGE_DATA_OFFSET + i * LONG_PT_BYTES;
                    // Each long point takes 8 bytes: a signed 32-bit time, turned into a date by
                    // toDateTimeWithOffset, followed by a 4-byte data point at offset+4.
                    int time = Common.MAKE_S32(data[offset], data[offset + 1], data[offset + 2], data[offset + 3]);
                    long_rows.Add(CsvRow(TimeText(Common.toDateTimeWithOffset(time)), pages[page].GetDataPt(offset + 4)));
                }
            }

            string[] long_header = new string[Common.CSV_FILE_OFFSET_LONGS];
            long_header[Common.CSV_FILE_TYPE] = DATASET_TYPE.LONG.ToString();
            // The seconds-per-long setting is cast to enumLongPeriod so the header shows its enum
            // name.
            long_header[1] = ((enumLongPeriod)Common.syncrite.config.ReturnSecsPerLong()).ToString();
            long_header[Common.CSV_FILE_OFFSET_LONGS - 1] = long_rows.Count.ToString();
            WriteCsv("longs.csv", long_header, long_rows);

            Program.this_form.LogInfo("Downloaded pages " + starts_first_page + "-" + longs_last_page + ": wrote "
                + num_starts + " start files and longs.csv to " + download_folder);
        }

        private void WriteCsv(string name, string[] header, List<string> rows)
        {
            // Inserts the header into the caller's list itself, so the list passed in ends up
            // holding header and rows together.
            rows.InsertRange(0, header);
            File.WriteAllLines(Path.Combine(download_folder, name), rows);
        }

        private static string CsvRow(string first, clsDataPoint pt)
        {
            return first + "," + pt.GetVolts().ToString(Common.CultureFormat) + "," + pt.GetAmps().ToString(Common.CultureFormat);
        }

        private static string TimeText(DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss", Common.CultureFormat);
        }
    }
}
