/*
 * Builds schedule documents as markup text by joining template fragments and filling placeholders
 * marked with 'レ', then writes the text to a .hwp path under .\hwp and opens it with open_hwp.
 * save_monthp_hml lays cells out seven to a row as a weekly grid, save_monthp_se_hml writes one
 * row per kept day, and save_monthp_list writes one row per entry with equal neighbouring week
 * values merged into one spanning cell. All three read layout settings and font/colour values from
 * .\print_monp.ini, ask a g_siilsu_get.Form1 instance for template fragments, line counts and
 * markup, and pick row heights from line counts scaled to a fixed page height.
 * StringBuilder.Replace only touches text already appended, so each placeholder must be filled
 * after its fragment is appended and before the next fragment that could reuse the same
 * placeholder. button1_Click feeds sample entries to save_monthp_list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace dravalio.schoolmaster.monthp
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Lookup tables indexed by the number after the dot in conv_uninum and conv_uninum_g; each
        /// holds 32 entries, index 0 is empty, so only numbers 0 to 31 are valid and anything
        /// larger throws IndexOutOfRangeException.
        /// </summary>
        private string[] unico1 = { "", "①", "②", "③", "④", "⑤", "⑥", "⑦", "⑧", "⑨", "⑩", "⑪", "⑫", "⑬", "⑭", "⑮", "\udb80\ude89\udb80\ude98", "\udb80\ude89\udb80\ude99", "\udb80\ude89\udb80\ude9a", "\udb80\ude89\udb80\ude9b", "\udb80\ude8a\udb80\ude92", "\udb80\ude8a\udb80\ude93", "\udb80\ude8a\udb80\ude94", "\udb80\ude8a\udb80\ude95", "\udb80\ude8a\udb80\ude96", "\udb80\ude8a\udb80\ude97", "\udb80\ude8a\udb80\ude98", "\udb80\ude8a\udb80\ude99", "\udb80\ude8a\udb80\ude9a", "\udb80\ude8a\udb80\ude9b", "\udb80\ude8b\udb80\ude92", "\udb80\ude8b\udb80\ude93" };

        /// <summary>
        /// Same 0 to 31 indexing as unico1; conv_uninum uses it for the first group of codes and
        /// conv_uninum_g only for code "6".
        /// </summary>
        private string[] unico2 = { "", "❶", "❷", "❸", "❹", "❺", "❻", "❼", "❽", "❾", "\udb80\ude9d\udb80\udea6", "\udb80\ude9d\udb80\udea7", "\udb80\ude9d\udb80\udea8", "\udb80\ude9d\udb80\udea9", "\udb80\ude9d\udb80\udeaa", "\udb80\ude9d\udb80\udeab", "\udb80\ude9d\udb80\udeac", "\udb80\ude9d\udb80\udead", "\udb80\ude9d\udb80\udeae", "\udb80\ude9d\udb80\udeaf", "\udb80\ude9e\udb80\udea6", "\udb80\ude9e\udb80\udea7", "\udb80\ude9e\udb80\udea8", "\udb80\ude9e\udb80\udea9", "\udb80\ude9e\udb80\udeaa", "\udb80\ude9e\udb80\udeab", "\udb80\ude9e\udb80\udeac", "\udb80\ude9e\udb80\udead", "\udb80\ude9e\udb80\udeae", "\udb80\ude9e\udb80\udeaf", "\udb80\ude9f\udb80\udea6", "\udb80\ude9f\udb80\udea7" };

        /// <summary>
        /// Same 0 to 31 indexing; conv_uninum_g uses this table for every code except "6".
        /// </summary>
        private string[] unico3 = { "", "\udb80\udece", "\udb80\udecf", "\udb80\uded0", "\udb80\uded1", "\udb80\uded2", "\udb80\uded3", "\udb80\uded4", "\udb80\uded5", "\udb80\uded6", "\udb80\uded7\udb80\udee0", "\udb80\uded7\udb80\udee1", "\udb80\uded7\udb80\udee2", "\udb80\uded7\udb80\udee3", "\udb80\uded7\udb80\udee4", "\udb80\uded7\udb80\udee5", "\udb80\uded7\udb80\udee6", "\udb80\uded7\udb80\udee7", "\udb80\uded7\udb80\udee8", "\udb80\uded7\udb80\udee9", "\udb80\uded8\udb80\udee0", "\udb80\uded8\udb80\udee1", "\udb80\uded8\udb80\udee2", "\udb80\uded8\udb80\udee3", "\udb80\uded8\udb80\udee4", "\udb80\uded8\udb80\udee5", "\udb80\uded8\udb80\udee6", "\udb80\uded8\udb80\udee7", "\udb80\uded8\udb80\udee8", "\udb80\uded8\udb80\udee9", "\udb80\uded9\udb80\udee0", "\udb80\uded9\udb80\udee1" };


        public Form1()
        {
            InitializeComponent();
        }
        public Form1(string ayear)
        {
        }

        /// <summary>
        /// Builds 65 sample entries (13 rounds of 5) of four 'レ'-separated fields and renders them
        /// through save_monthp_list.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Shows the wait cursor while the document is built and written.
            Cursor.Current = Cursors.WaitCursor;

            List<string> naelist = new List<string>();
            for (int i = 0; i < 13; i++)
            {
                // Each round adds two entries with first field 날짜1 followed by three with 날짜, so
                // save_monthp_list sees alternating runs of 2 and 3 equal week values and gives
                // them rowspans 2 and 3.
                naelist.Add("날짜1レ종류レ내용sdfレ비고");
                naelist.Add("날짜1レ종류レ내sdfsd용レ비고sdfsdf");

                naelist.Add("날짜レ종류レ내용sdfレ비고");
                naelist.Add("날짜レ종류レ내sdfsd용レ비고sdfsdf");
                naelist.Add("날짜レ종류レ내sdfs용レ비sdfs고");
            }

            // The second argument is both the table title and the output file name; the third
            // fills the closing row.
            save_monthp_list(naelist, "아싸가오리", "합계내");
        }

        /// <summary>
        /// Renders the weekly grid: nae1, dd1 and ilsu1 hold one entry per cell in order, seven
        /// cells per week row, weekt1 holds one label per week, and the count of nae1 is expected
        /// to be a multiple of seven.
        /// </summary>
        public void save_monthp_hml(string mmth, List<string> dd1, List<string> nae1, List<string> ilsu1, List<string> weekt1, string gongji, string hakyundo)
        {
            // Fixed to "title", so isgyangsic depends only on the setting character and fix_title
            // falls back to its first default.
            string titlejj = "title"; //일정 : title, 복무：titleb, 공문：titleg

            // Copies keep later edits off the caller's lists.
            List<string> days1 = new List<string>(dd1);
            List<string> nae_ilsu1 = new List<string>(ilsu1);
            List<string> weekts1 = new List<string>(weekt1);
            ////////////////////////////////설정 가져오기///////////////////////////
            string get_title = inicls.IniControl.getIni(".\\print_monp.ini", "gyangsic", titlejj);
            // Example: mmth "3" with no title in the INI (getIni gives "error") yields "3월 행사 일정",
            // which also becomes the output file name at save_in.
            string hapjung_title = mmth + "월 " + fix_title(get_title, titlejj);


            string gulnums = inicls.IniControl.getIni(".\\print_monp.ini", "gyangsic", "gulnum");
            // An "error" result from getIni falls back to template set 3, which picks the fragment
            // monthp_pfdb_g3.
            if (gulnums == "error") { gulnums = "3"; }
            string[] gul1 = inicls.IniControl.getIni(".\\print_monp.ini", "gyangsic", "guljae").Split('レ');
            // Exactly four approval labels are needed for the four レ결 placeholders; any other
            // count uses the built-in four.
            if (gul1.Length != 4) { gul1 = "담당レ부장レ교감レ교장".Split('レ'); }
            // setgs is read by character position 1, 2 and 3, so the setting must be at least four
            // characters long or the indexing throws.
            string setgs = inicls.IniControl.getIni(".\\print_monp.ini", "set", "setting");
            bool isgongji = true;
            // Character 3 equal to '0' drops the notice row; any other character keeps it.
            if (setgs[3] == '0') { isgongji = false; }
            bool isgyangsic = false;
            // Character 2 equal to '1' adds the approval block, and only for the "title" or
            // "titlej" keys.
            if (setgs[2] == '1') {
                if (titlejj == "title" || titlejj == "titlej") { isgyangsic = true; }
            }
            bool doyil_all = false;
            // Character 1 equal to '1' switches to the "gas" template folder, the narrower
            // measuring width and the wider column range.
            if (setgs[1] == '1') { doyil_all = true; }
            /////////////////////////////////설정 종료//////////////////////////////

            g_siilsu_get.Form1 gs = new g_siilsu_get.Form1(1);

            List<string> nae_texts = new List<string>(nae1.Count);
            List<int> row_lines = new List<int>(6);
            List<int> row_heights = new List<int>(7);

            int gongji_kan = 0;
            int gongji_height = 0;
            // Holds one week's seven cell texts until the week is complete; cleared after each
            // measurement.
            string[] nae_from_nae = { "", "", "", "", "", "", "" };
            // Font used only to measure text lines; disposed once all measuring is done.
            Font nae_font0 = new Font("굴림", 8f);
            // Measuring width per cell, 190 or 170 when doyil_all is set.
            float maxwidth0 = 190f; if (doyil_all) { maxwidth0 = 170f; }

            int day_num = 0;
            // Example: a cell "A레레B" split on 'レ' gives "A", "", "B"; empty fields are dropped and
            // the rest joined by CRLF, giving "A\r\nB" after the trim below.
            for (int p = 0; p < nae1.Count; p++) {
                string[] list = nae1[p].Split('レ');
                string nae_from_nae2 = "";
                foreach (string s in list) {
                    if (s != "") { nae_from_nae2 += s + "\r\n"; }
                }
                // Only a non-empty result can exceed two characters, so this removes the trailing
                // CRLF and leaves an empty cell empty.
                if (nae_from_nae2.Length > 2) { nae_from_nae2 = nae_from_nae2.TrimEnd('\n').TrimEnd('\r'); }

                nae_from_nae[day_num] = nae_from_nae2;
                nae_texts.Add(nae_from_nae2);
                // On the seventh cell the whole week is measured at once and one row_lines entry
                // is added; a trailing partial week gets no entry.
                if (day_num == 6) {
                    row_lines.Add(gs.get_boxlines_array(nae_from_nae, maxwidth0, nae_font0));
                    for (int t = 0; t < nae_from_nae.Length; t++) { nae_from_nae[t] = ""; }
                    day_num = 0;
                } else { day_num++; }
            }

            // The notice text is measured across a 950 width instead of one cell.
            if (isgongji) { gongji_kan = gs.get_boxlines(gongji, 950f, nae_font0); }
            nae_font0.Dispose();

            // Height units for the row formula below: a row with n lines gets 2030 + (n − 1) ×
            // 880, and a zero or negative count gets 2030.
            int min_height = 2030;//최소값
            int line_height = 880;
            int page_height = 42269;
            int sumvalue0 = 0;
            for (int k = 0; k < row_lines.Count; k++) {
                int get_val = 0;
                // Example: a week whose tallest measurement is 3 lines gets 2030 + 2 × 880 = 3790.
                if (row_lines[k] > 0) { get_val = min_height + (row_lines[k] - 1) * line_height; } else { get_val = min_height; }

                row_heights.Add(get_val);
                sumvalue0 += get_val;
            }
            if (isgongji) {
                if (gongji_kan > 0) { gongji_height = min_height + (gongji_kan - 1) * line_height; } else { gongji_height = min_height; }
                // The notice height is appended after all week heights, so its index equals the
                // number of weeks, which is the value week_num holds when the notice row is
                // written.
                row_heights.Add(gongji_height);
                sumvalue0 += gongji_height;
            }
            // Whatever is left of page_height is handed to enurri_give_average with the
            // row list. A shortfall, or a surplus of 100 or less, leaves the heights as computed.
            int plus_mn = page_height - sumvalue0;
            // Example: five one-line weeks plus a one-line notice sum to 12180, so 42269 − 12180 =
            // 30089 is passed along with row_heights.
            if (plus_mn > 100) { gs.enurri_give_average(plus_mn, row_heights); }
            ///////////////////////////////kan 계산 종료////////////////////////////

            string end_col = "6";
            if (doyil_all) { end_col = "7"; }

            // doyil_all picks the "gas" template set instead of "ga"; every fragment below is
            // named by a suffix on this prefix.
            string fro_file = ".\\prt_db\\monthp\\ga\\monthp_pfdb_";
            if (doyil_all) {
                fro_file = ".\\prt_db\\monthp\\gas\\monthp_pfdb_";
            }
            string mmmtable1 = gs.get_fromfile(fro_file + "2tablehead1");
            string gulbase1 = gs.get_fromfile(fro_file + "g" + gulnums);
            string mmmtable2 = gs.get_fromfile(fro_file + "2tablehead2");
            string mmmrow1 = gs.get_fromfile(fro_file + "3row1");
            string mmmrow2 = gs.get_fromfile(fro_file + "3row2");
            string gonggi_index1 = gs.get_fromfile(fro_file + "4gonggi");

            #region //기본셋팅////
            // Large initial capacity so the whole document can be assembled without repeated
            // growth.
            StringBuilder mmmdefine = new StringBuilder(1000000);
            mmmdefine.Append(gs.get_fromfile(fro_file + "1pre"));
            mmmdefine.Append(mmmtable1);

            // The approval fragment is appended first and its four placeholders filled at once,
            // since the replacement runs over everything appended so far.
            if (isgyangsic) {
                mmmdefine.Append(gulbase1);
                mmmdefine.Replace("レ결1", gul1[0]);
                mmmdefine.Replace("レ결2", gul1[1]);
                mmmdefine.Replace("レ결3", gul1[2]);
                mmmdefine.Replace("レ결4", gul1[3]);
            }

            mmmdefine.Append(mmmtable2);
            string legend_run = ", </CHAR></TEXT><TEXT CharShape=\"19\"><CHAR>■</CHAR></TEXT><TEXT CharShape=\"10\"><CHAR>행사일</CHAR></TEXT>";
            // Removes that exact legend run, comma included, and closes the text run; if the
            // template lacks this exact text nothing changes.
            mmmdefine.Replace(legend_run, "</CHAR></TEXT>");

            mmmdefine.Replace("レ날짜", hakyundo + "학년도");
            // The title goes through get_text so &, < and > in it cannot break the markup.
            mmmdefine.Replace("レ시수표", get_text(hapjung_title));

            ////////////////////////////////셛지값/////////////////////
            string[] fontss = inicls.IniControl.getIni(".\\print_monp.ini", "gyangsic", "gfont").Split('ロ');
            // These replacements only reach the header fragments appended so far; row fragments
            // appended later are not affected.
            mmmdefine.Replace("レ폰트1", fontss[4]);
            mmmdefine.Replace("レ폰트2", fontss[0]);
            mmmdefine.Replace("レ폰트3", fontss[3]);
            mmmdefine.Replace("レ폰트4", fontss[1]);
            mmmdefine.Replace("レ폰트5", fontss[2]);
            mmmdefine.Replace("レ폰트6", fontss[3]);
            mmmdefine.Replace("レ폰트7", fontss[3]);
            mmmdefine.Replace("レ배경색1", fontss[5]);
            mmmdefine.Replace("レ배경색2", fontss[6]);
            // Background colour placeholders 3 to 5 get fixed values rather than INI values.
            mmmdefine.Replace("レ배경색3", "14079702");
            mmmdefine.Replace("レ배경색4", "14803455");
            mmmdefine.Replace("レ배경색5", "16442848");
            #endregion

            #region 본문만들기///////////////////////
            // Per-column placeholders, indexed by array_num 0 to 6, for cell content (a), date
            // label (b) and cell fill (c).
            string[] topa = { "レa0", "レa1", "レa2", "レa3", "レa4", "レa5", "レa6" };
            string[] topb = { "レb0", "レb1", "レb2", "レb3", "レb4", "レb5", "レb6" };
            string[] topc = { "レ일보", "レ월보", "レ화보", "レ수보", "レ목보", "レ금보", "レ토보" };

            StringBuilder tbl_contents0 = new StringBuilder(10000);
            int week_num = 0;
            int array_num = 0;

            // The first week row gets row address 3, and each completed week adds one.
            int row0num1 = 2;
            row0num1 += 1;

            // mmmrow1 starts the first week and mmmrow2 each later week; a new row fragment is
            // appended only when array_num is back at 0.
            for (int nae_num = 0; nae_num < nae_texts.Count; nae_num++) {
                if (nae_num == 0 && week_num == 0)
                {
                    tbl_contents0.Append(mmmrow1);
                } else if (array_num == 0) {
                    tbl_contents0.Append(mmmrow2);
                }

                // A "ロ" date marks a blank cell: its date label and content are emptied, but its
                // fill is still chosen from the ilsu code.
                if (days1[nae_num] != "ロ") {
                    // The date is padded with a space on each side and escaped before insertion.
                    tbl_contents0.Replace(topb[array_num], gs.get_text(" " + days1[nae_num] + " "));
                    tbl_contents0.Replace(topa[array_num], gs.get_tag2("9", "22", nae_texts[nae_num]));

                    // Only the first week row uses the isfirst values; for example code "3" gives
                    // fill "6" there and "14" in later weeks.
                    if (week_num == 0) {
                        tbl_contents0.Replace(topc[array_num], get_boardfill_g(nae_ilsu1[nae_num], true));
                    } else {
                        tbl_contents0.Replace(topc[array_num], get_boardfill_g(nae_ilsu1[nae_num], false));
                    }
                } else {
                    tbl_contents0.Replace(topb[array_num], "");
                    tbl_contents0.Replace(topa[array_num], gs.get_tag2("9", "22", ""));

                    if (week_num == 0) {
                        tbl_contents0.Replace(topc[array_num], get_boardfill_g(nae_ilsu1[nae_num], true));
                    } else {
                        tbl_contents0.Replace(topc[array_num], get_boardfill_g(nae_ilsu1[nae_num], false));
                    }
                }

                #region //ilsu_kansan
                // After the seventh column, the row's height, address and week label are filled,
                // the row is appended to the document and the buffer is emptied for the next week.
                if (array_num == 6) {
                    tbl_contents0.Replace("レ높", row_heights[week_num].ToString());
                    tbl_contents0.Replace("レ로에", row0num1.ToString());
                    tbl_contents0.Replace("レ주", weekts1[week_num]);
                    mmmdefine.Append(tbl_contents0);
                    tbl_contents0.Remove(0, tbl_contents0.Length);
                    week_num += 1; array_num = 0; row0num1 += 1;
                } else { array_num += 1; }
                #endregion
            }

            // The notice row takes its height from row_heights[week_num], the notice entry added
            // after the week heights, and keeps the current row0num1 as its address.
            if (isgongji) {
                tbl_contents0.Append(gonggi_index1);
                // The notice text goes in as one tag2 block like the cell contents.
                tbl_contents0.Replace("レ공", gs.get_tag2("9", "21", gongji));

                if (titlejj == "titlei") { tbl_contents0.Replace("ヲ", "메모"); } else { tbl_contents0.Replace("ヲ", "공지"); }
                tbl_contents0.Replace("レ눞", row_heights[week_num].ToString());
                tbl_contents0.Replace("レ로에", row0num1.ToString());
                mmmdefine.Append(tbl_contents0);
                end_col = "1";
            } else { row0num1 -= 1; if (doyil_all) { end_col = "7"; } }

            // The template's merge-range text is swapped for one built from the real last column
            // and row. old_zone_end must match the template text exactly, or nothing is replaced.
            string old_zone_end = "EndColAddr=\"6\" EndRowAddr=\"10\"";
            if (doyil_all) { old_zone_end = "EndColAddr=\"7\" EndRowAddr=\"10\""; }
            // Example: five weeks leave row0num1 at 8 after the loop; with the notice the range
            // ends at column 1, row 8, and without it at column 6 (or 7), row 7.
            string new_zone_end = "EndColAddr=\"" + end_col + "\" EndRowAddr=\"" + row0num1.ToString() + "\"";
            mmmdefine.Replace(old_zone_end, new_zone_end);
            // One past the last row address, so five weeks plus a notice put 9 here.
            int endrow = row0num1 + 1;
            mmmdefine.Replace("レ로카운트", endrow.ToString());

            mmmdefine.Append(gs.get_fromfile(fro_file + "5tail"));
            #endregion 본문만들기끝//////////////////////////
            // The file name is the composed title, so characters not allowed in file names make
            // the StreamWriter throw, as does a missing .\hwp folder.
            string save_in = ".\\hwp\\" + hapjung_title + ".hwp";
            // StreamWriter(string) replaces any existing file and writes UTF-8 without a byte
            // order mark.
            StreamWriter sw = new StreamWriter(save_in);
            sw.Write(mmmdefine);
            sw.Close();
            open_hwp(save_in);

            gs.Dispose();

        }

        /// <summary>
        /// Same as the overload below, with an empty remark for every entry of nae1.
        /// </summary>
        public void save_monthp_se_hml(string mmth, List<string> dd1, List<string> yuil1, List<string> nae1, List<string> ilsu1, string gongji, string hakyundo)
        {
            List<string> bigoo3 = new List<string>(nae1.Count);
            for (int i = 0; i < nae1.Count; i++) { bigoo3.Add(""); }
            save_monthp_se_hml(mmth, dd1, yuil1, nae1, ilsu1, gongji, hakyundo, bigoo3);
        }
        /// <summary>
        /// Renders one table row per kept day; dd1, yuil1, nae1, ilsu1 and bigoo are parallel lists
        /// read by the same index.
        /// </summary>
        public void save_monthp_se_hml(string mmth, List<string> dd1, List<string> yuil1, List<string> nae1, List<string> ilsu1, string gongji, string hakyundo, List<string> bigoo)
        {
            string titlejj = "title"; //일정 : title, 복무：titleb, 공문：titleg, 일정관리 : titlei

            // days1 is a copy because entries are overwritten with "ロ" below; the caller's dd1
            // stays unchanged.
            List<string> nae_ilsu1 = new List<string>(ilsu1);
            List<string> days1 = new List<string>(dd1);

            ////////////////////////////////설정 가져오기///////////////////////////
            string get_title = inicls.IniControl.getIni(".\\print_monp.ini", "gyangsic", titlejj);
            string hapjung_title = mmth + "월 " + fix_title(get_title, titlejj);

            string gulnums = inicls.IniControl.getIni(".\\print_monp.ini", "gyangsic", "gulnum");
            if (gulnums == "error") { gulnums = "3"; }
            string[] gul1 = inicls.IniControl.getIni(".\\print_monp.ini", "gyangsic", "guljae").Split('レ');
            if (gul1.Length != 4) { gul1 = "담당レ부장レ교감レ교장".Split('レ'); }
            string setgs = inicls.IniControl.getIni(".\\print_monp.ini", "set", "setting");
            bool isgongji = true;
            if (setgs[3] == '0') { isgongji = false; }
            bool isgyangsic = false;
            if (setgs[2] == '1') {
                if (titlejj == "title" || titlejj == "titlej") { isgyangsic = true; }
            }
            /////////////////////////////////설정 종료//////////////////////////////

            ////////////////////요 일 제 거////////////////////
            if (setgs[1] != '1') {
                for (int p = 0; p < yuil1.Count; p++) {
                    if (yuil1[p] == "일") {
                        days1[p] = "ロ";
                    }
                }
            } ////////////
            ////////////요 일 종 료////////////////////


            g_siilsu_get.Form1 gs = new g_siilsu_get.Form1(1);

            List<string> nae_list1 = new List<string>(nae1.Count);
            List<string> bigoo_list1 = new List<string>(nae1.Count);
            List<int> row_lines = new List<int>(32);
            List<int> row_heights = new List<int>(32);

            int gongji_kan = 0;
            int gongji_height = 0;
            Font nae_font0 = new Font("굴림", 8f);

            // Only kept days are added here. nae_list1, bigoo_list1 and row_lines are therefore
            // indexed by kept-row count (kept_num below), while dd1, yuil1 and ilsu1 stay indexed
            // by nae_num.
            for (int p = 0; p < nae1.Count; p++) {
                if (days1[p] != "ロ") {
                    string[] list = nae1[p].Split('レ');
                    string nae_from_nae2 = "";
                    foreach (string s in list) {
                        // Fields are joined by spaces; for example "A," and "B," give "A, B, ",
                        // which Trim and TrimEnd(',') turn into "A, B".
                        if (s != "") { nae_from_nae2 = nae_from_nae2 + s + " "; }
                    }
                    nae_from_nae2 = nae_from_nae2.Trim().TrimEnd(',');
                    nae_list1.Add(nae_from_nae2);
                    bigoo_list1.Add(bigoo[p]);
                    // Each kept day is measured across a 546 width; the notice uses 659.
                    row_lines.Add(gs.get_boxlines(nae_from_nae2, 546f, nae_font0));
                }
            }
            if (isgongji) { gongji_kan = gs.get_boxlines(gongji, 659f, nae_font0); }
            nae_font0.Dispose();

            // Same height formula as the grid version with a 900 minimum; example: twenty one-line
            // days plus a one-line notice sum to 18900, leaving 66600 − 18900 = 47700 to pass on.
            int min_height = 900;//최소값
            int line_height = 880;
            int page_height = 66600;
            int sumvalue0 = 0;
            for (int k = 0; k < row_lines.Count; k++) {
                int get_val = 0;
                if (row_lines[k] > 0) { get_val = min_height + (row_lines[k] - 1) * line_height; } else { get_val = min_height; }

                row_heights.Add(get_val);
                sumvalue0 += get_val;
            }
            if (isgongji) {
                if (gongji_kan > 0) { gongji_height = min_height + (gongji_kan - 1) * line_height; } else { gongji_height = min_height; }
                row_heights.Add(gongji_height);
                sumvalue0 += gongji_height;
            }
            int plus_mn = page_height - sumvalue0;
            if (plus_mn > 100) { gs.enurri_give_average(plus_mn, row_heights); }
            ///////////////////////////////kan 계산 종료////////////////////////////


            string end_col = "3";

            // The "se" template set is the only one here; there is no variant for the doyil
            // setting.
            string fro_file = ".\\prt_db\\monthp\\se\\monthp_pfdb_";
            string mmmtable1 = gs.get_fromfile(fro_file + "2tablehead1");
            string gulbase1 = gs.get_fromfile(fro_file + "g" + gulnums);
            string mmmtable2 = gs.get_fromfile(fro_file + "2tablehead2");
            string mmmrow1 = gs.get_fromfile(fro_file + "3row1");
            string mmmrow2 = gs.get_fromfile(fro_file + "3row2");

            string gonggi_index1 = gs.get_fromfile(fro_file + "4gonggi");

            #region //기본셋팅////
            // The setup below matches save_monthp_hml except that no legend run is removed.
            StringBuilder mmmdefine = new StringBuilder(1000000);
            mmmdefine.Append(gs.get_fromfile(fro_file + "1pre"));
            mmmdefine.Append(mmmtable1);

            if (isgyangsic) {
                mmmdefine.Append(gulbase1);
                mmmdefine.Replace("レ결1", gul1[0]);
                mmmdefine.Replace("レ결2", gul1[1]);
                mmmdefine.Replace("レ결3", gul1[2]);
                mmmdefine.Replace("レ결4", gul1[3]);
            }
            mmmdefine.Append(mmmtable2);

            mmmdefine.Replace("レ날짜", hakyundo + "학년도");
            mmmdefine.Replace("レ시수표", get_text(hapjung_title));

            ////////////////////////////////셛지값/////////////////////
            string[] fontss = inicls.IniControl.getIni(".\\print_monp.ini", "gyangsic", "gfont").Split('ロ');
            mmmdefine.Replace("レ폰트1", fontss[4]);
            mmmdefine.Replace("レ폰트2", fontss[0]);
            mmmdefine.Replace("レ폰트3", fontss[3]);
            mmmdefine.Replace("レ폰트4", fontss[1]);
            mmmdefine.Replace("レ폰트5", fontss[2]);
            mmmdefine.Replace("レ폰트6", fontss[3]);
            mmmdefine.Replace("レ폰트7", fontss[3]);
            mmmdefine.Replace("レ배경색1", fontss[5]);
            mmmdefine.Replace("レ배경색2", fontss[6]);
            mmmdefine.Replace("レ배경색3", "14079702");
            mmmdefine.Replace("レ배경색4", "14803455");
            mmmdefine.Replace("レ배경색5", "16442848");
            #endregion

            #region 본문만들기///////////////////////
            // topa[0] is the bare text 주 with no 'レ' marker, so every 주 in the row fragment
            // receives the date label.
            string[] topa = { "주", "レa1", "レa2", "レa3" };
            // Both fill placeholders in a row get the same value.
            string[] topc = { "レ월보", "レ화보" };

            StringBuilder tbl_contents0 = new StringBuilder(10000);
            int kept_num = 0;

            int row0num1 = 2;
            row0num1 += 1;

            // Loops over all days but acts only on kept ones; kept_num indexes nae_list1,
            // bigoo_list1 and row_heights, while nae_num indexes days1, yuil1 and nae_ilsu1.
            for (int nae_num = 0; nae_num < days1.Count; nae_num++) {
                if (days1[nae_num] != "ロ") {
                    if (kept_num == 0) {
                        tbl_contents0.Append(mmmrow1);
                    } else {
                        tbl_contents0.Append(mmmrow2);
                    }

                    tbl_contents0.Replace(topa[0], days1[nae_num]);
                    tbl_contents0.Replace(topa[1], yuil1[nae_num]);
                    tbl_contents0.Replace(topa[2], gs.get_tag2("9", "18", nae_list1[kept_num]));
                    tbl_contents0.Replace(topa[3], gs.get_tag2("9", "18", bigoo_list1[kept_num]));

                    // Only the first kept row uses the isfirst values; for example code "0" gives
                    // "7" there and "9" in later rows.
                    if (kept_num == 0) {
                        tbl_contents0.Replace(topc[0], get_boardfill_se(nae_ilsu1[nae_num], true));
                        tbl_contents0.Replace(topc[1], get_boardfill_se(nae_ilsu1[nae_num], true));
                    } else {
                        tbl_contents0.Replace(topc[0], get_boardfill_se(nae_ilsu1[nae_num], false));
                        tbl_contents0.Replace(topc[1], get_boardfill_se(nae_ilsu1[nae_num], false));
                    }

                    #region //ilsu_kansan
                    // Each kept day is its own row, so its height, address and append happen on
                    // every pass.
                    tbl_contents0.Replace("レ높", row_heights[kept_num].ToString());
                    tbl_contents0.Replace("レ로에", row0num1.ToString());
                    mmmdefine.Append(tbl_contents0);
                    tbl_contents0.Remove(0, tbl_contents0.Length);

                    kept_num += 1; row0num1 += 1;
                    #endregion
                }
            }

            if (isgongji) {
                tbl_contents0.Append(gonggi_index1);
                tbl_contents0.Replace("レ공", gs.get_tag2("9", "18", gongji));
                if (titlejj == "titlei") { tbl_contents0.Replace("ヲ", "메모"); } else { tbl_contents0.Replace("ヲ", "공지"); }
                // After the loop kept_num equals the number of kept days, which is the index of
                // the notice height appended last.
                tbl_contents0.Replace("レ눞", row_heights[kept_num].ToString());
                tbl_contents0.Replace("レ로에", row0num1.ToString());
                mmmdefine.Append(tbl_contents0);
                end_col = "1";
            } else { row0num1 -= 1; }

            string old_zone_end = "EndColAddr=\"3\" EndRowAddr=\"10\"";
            // Example: twenty kept days leave row0num1 at 23; with the notice the range ends at
            // column 1, row 23, and "レ로카운트" becomes 24.
            string new_zone_end = "EndColAddr=\"" + end_col + "\" EndRowAddr=\"" + row0num1.ToString() + "\"";
            mmmdefine.Replace(old_zone_end, new_zone_end);
            int endrow = row0num1 + 1;
            mmmdefine.Replace("レ로카운트", endrow.ToString());

            mmmdefine.Append(gs.get_fromfile(fro_file + "5tail"));
            #endregion 본문만들기끝//////////////////////////
            string save_in = ".\\hwp\\" + hapjung_title + ".hwp";
            StreamWriter sw = new StreamWriter(save_in);
            sw.Write(mmmdefine);
            sw.Close();
            open_hwp(save_in);

            gs.Dispose();
        }

        /// <summary>
        /// Renders entries of at least four 'レ'-separated fields (week, then three columns) as
        /// table rows; shorter entries are skipped and extra fields ignored, title names both the
        /// table and the output file, and hapgaenae fills the closing row.
        /// </summary>
        public void save_monthp_list(List<string> naelist, string title, string hapgaenae)
        {
            g_siilsu_get.Form1 gs = new g_siilsu_get.Form1(1);
            int entry_count = naelist.Count;

            List<string> weeks1 = new List<string>(entry_count);
            List<string> dans1 = new List<string>(entry_count);
            List<string> pyos1 = new List<string>(entry_count); 
            List<string> bbs1 = new List<string>(entry_count);

            for (int p = 0; p < naelist.Count; p++) {
                string[] temp1 = naelist[p].Split('レ');
                if (temp1.Length >= 4) {
                    weeks1.Add(temp1[0]);
                    dans1.Add(temp1[1]);
                    pyos1.Add(temp1[2]);
                    bbs1.Add(temp1[3]);
                }
            }


            #region //기본셋팅////
                                                                  
            string fro_file = ".\\prt_db\\monthp\\list\\monthp_pfdb_";
            string mmmtable = gs.get_fromfile(fro_file + "2tablehead");
            string mmmrow1 = gs.get_fromfile(fro_file + "3row1");
            string mmmrow2 = gs.get_fromfile(fro_file + "3row2");
            // cellweek2 is the week-cell markup, deleted from rows that lie inside another row's
            // span; it must match the row fragment's text exactly.
            string cellweek2 = gs.get_fromfile(fro_file + "cellweek2");
            string mmmrow03 = gs.get_fromfile(fro_file + "3row3");

            StringBuilder mmmdefine = new StringBuilder(1000000);
            StringBuilder tbl_contents0 = new StringBuilder(10000);

            // Only the 1pre fragment is in the builder when the font and colour values below are
            // applied, so only its placeholders are filled.
            mmmdefine.Append(gs.get_fromfile(fro_file + "1pre"));
            
            ////////////////////////////////셛지값/////////////////////
            string[] fontss = inicls.IniControl.getIni(".\\print_monp.ini", "gyangsic", "gfont").Split('ロ');
            mmmdefine.Replace("レ폰트1", fontss[4]);
            mmmdefine.Replace("レ폰트2", fontss[0]);
            mmmdefine.Replace("レ폰트3", fontss[3]);
            mmmdefine.Replace("レ폰트4", fontss[1]);
            mmmdefine.Replace("レ폰트5", fontss[2]);
            mmmdefine.Replace("レ폰트6", fontss[3]);
            mmmdefine.Replace("レ폰트7", fontss[3]);
            mmmdefine.Replace("レ배경색1", fontss[5]);
            mmmdefine.Replace("レ배경색2", fontss[6]);
            mmmdefine.Replace("レ배경색3", "14079702");
            mmmdefine.Replace("レ배경색4", "14803455");
            mmmdefine.Replace("レ배경색5", "16442848");

            // rowspan1 gets one value per entry: the run length for the first entry of each run of
            // equal adjacent week values and "0" for the rest.
            List<string> rowspan1 = new List<string>();
            int span_count = 1;
            // 'レ' works as the "no week seen yet" mark because week values come from splitting on
            // 'レ' and cannot contain it.
            string span_week = "レ";
            // Walking backward, each pass records the value for the entry seen one step earlier
            // (i6 + 1), and the Add after the loop supplies entry 0.
            for (int i6 = weeks1.Count - 1; i6 >= 0; i6--) {
                if (span_week != "レ") {
                    // Example: weeks A, A, B, B, B give, in order of adding, "0", "0", "3", "0",
                    // "2", which Reverse turns into "2", "0", "3", "0", "0".
                    if (weeks1[i6] == span_week) {
                        rowspan1.Add("0"); span_count += 1;
                    } else {
                        rowspan1.Add(span_count.ToString());
                        span_count = 1; span_week = weeks1[i6];
                    }
                } else {
                    span_week = weeks1[i6];
                }
            }
            // With no entries the mark is still 'レ' and rowspan1 stays empty.
            if (span_week != "レ") { rowspan1.Add(span_count.ToString()); }
            rowspan1.Reverse();

            // page_count is the smallest i with i × 38 greater than the row count, so 65 rows give 2.
            // At 1862 rows or more the loop ends without a match and page_count stays 1.
            int page_count = 1;
            for (int i1 = 1; i1 < 50; i1++) {
                if (i1 * 38 > weeks1.Count) { page_count = i1; break; }
            }

            // Row height = page_height / (page_rows + 1, plus page_rest = 1 when the division leaves a
            // remainder). For 65 rows: 66 / 2 = 33 with no remainder, and 68742 / 34 = 2021. Any
            // result over 4000 is replaced with 3000, so 5 rows (68742 / 7 = 9820) get 3000.
            int page_height = 68742;
            int page_rows = (weeks1.Count+1) / page_count;
            int page_rest = 0;
            
            if (page_count > 1 && (weeks1.Count+1) % page_count > 0) {
                page_rest = 1;
            }
            int row_height = page_height / (page_rows + 1 + page_rest);
            if (row_height > 4000) { row_height = 3000; }

            // One height string shared by the table head, every entry row and the closing row.
            string rowsu = row_height.ToString();
            #endregion

            #region 본문만들기///////////////////////
            tbl_contents0.Append(mmmtable);
            tbl_contents0.Replace("レ높", rowsu);
            // The title is escaped; the grade and school placeholders are emptied.
            tbl_contents0.Replace("レ교과지도계획", gs.get_text(title));
            tbl_contents0.Replace("レ학년", "");
            tbl_contents0.Replace("レ학교", "");

            mmmdefine.Append(tbl_contents0);
            tbl_contents0.Remove(0, tbl_contents0.Length);

            // Incremented before each row, so the first entry row gets address 3.
            int row0num1 = 2;

            for (int entry_num = 0; entry_num < weeks1.Count; entry_num++) {
                row0num1 += 1;
                if (entry_num == 0) {
                    tbl_contents0.Append(mmmrow1);
                } else {
                    tbl_contents0.Append(mmmrow2);
                }

                // For a covered row the whole week cell is removed; otherwise the span count fills
                // its placeholder.
                if (rowspan1[entry_num] == "0") {
                    tbl_contents0.Replace(cellweek2, "");
                } else {
                    tbl_contents0.Replace("レ로스팬주", rowspan1[entry_num]);
                }
                // Any span placeholder still present after the steps above is set to 1.
                tbl_contents0.Replace("レ로스팬단", "1");
                tbl_contents0.Replace("レ로스팬주", "1");

                // All four cell values are escaped with get_text before insertion.
                tbl_contents0.Replace("レ주", gs.get_text(weeks1[entry_num]));
                tbl_contents0.Replace("レ단", gs.get_text(dans1[entry_num]));
                tbl_contents0.Replace("レ학", gs.get_text(pyos1[entry_num]));
                tbl_contents0.Replace("レ템", gs.get_text(bbs1[entry_num]));
                tbl_contents0.Replace("レ높", rowsu);
                tbl_contents0.Replace("レ로에", row0num1.ToString());

                mmmdefine.Append(tbl_contents0);
                tbl_contents0.Remove(0, tbl_contents0.Length);
            }

            // The closing row takes the next address after the last entry and shows hapgaenae in
            // the レ템 cell.
            row0num1 += 1;
            tbl_contents0.Append(mmmrow03);
            tbl_contents0.Replace("レ높", rowsu);
            tbl_contents0.Replace("レ로에", row0num1.ToString());
            tbl_contents0.Replace("レ템", gs.get_text(hapgaenae));
            mmmdefine.Append(tbl_contents0);
            tbl_contents0.Remove(0, tbl_contents0.Length);

            // Example: 65 entries end at address 67, the closing row is 68, so "レ로카운트" becomes 69
            // and "レ엔드로" 68.
            int endrow1 = row0num1 + 1;
            mmmdefine.Replace("レ로카운트", endrow1.ToString());
            mmmdefine.Replace("レ엔드로", row0num1.ToString());

            mmmdefine.Append(gs.get_fromfile(fro_file + "5tail"));
            #endregion 본문만들기끝//////////////////////////

            // The file is named directly by title, so the same file-name rules as the other
            // writers apply.
            StreamWriter sw = new StreamWriter(".\\hwp\\" + title + ".hwp");
            sw.Write(mmmdefine);
            sw.Close();
            open_hwp(".\\hwp\\" + title + ".hwp");

            gs.Dispose();
        }

        /// <summary>
        /// Opens the written document with its associated program; on Unix that is xdg-open, since
        /// Mono cannot open a document itself.
        /// </summary>
        private void open_hwp(string path)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix) {
                // Backslashes become forward slashes and the path is quoted so spaces survive as
                // one argument.
                Process.Start("xdg-open", "\"" + path.Replace('\\', '/') + "\"");
            } else {
                Process.Start(path);
            }
        }

        /// <summary>
        /// Returns the INI title unless getIni gave "error", in which case each known key gets its
        /// own fixed default and any other key gets 일정 관리.
        /// </summary>
        private string fix_title(string get_title, string titlejj)
        {
            if (get_title == "error") {
                if (titlejj == "title") {
                    return "행사 일정";
                } else if (titlejj == "titleb") {
                    return "복무 현황";
                } else if (titlejj == "titleg") {
                    return "공문 일정";
                }
                return "일정 관리";
            } else {
                return get_title;
            }
        }

        /// <summary>
        /// Escapes markup characters; &amp; is replaced first so the entities made for &lt; and
        /// &gt; are not escaped again, as in "a&lt;b&amp;c" becoming "a&amp;lt;b&amp;amp;c".
        /// </summary>
        private string get_text(string text)
        {
            text = text.Replace("&", "&amp;");
            text = text.Replace("<", "&lt;");
            text = text.Replace(">", "&gt;");
            return text;
        }

     
        /// <summary>
        /// Returns text that begins with a number and a closing quote, so it fits only directly
        /// after an attribute's opening quote; an empty smmd gives an empty CHAR element.
        /// </summary>
        private string conv_uninum(string smmd, string ilsu)
        {
            string tag = "";

            string compose_start = "<COMPOSE CharShapeSize=\"-4\" CircleType=\"0\" ComposeType=\"0\">";//굴림 8
            string compose_end = "<COMPCHARSHAPE ShapeID=\"-1\" /></COMPOSE>";//굴림의 끝

            // The empty result holds no COMPOSE marker, so the Replace calls change nothing.
            if (smmd == "") {
                tag = "10\"><CHAR></CHAR>";
                return tag.Replace("<COMPOSE>", compose_start).Replace("</COMPOSE>", compose_end);
            } else {
                // smmd must contain a dot, and the part between the first and second dot must
                // parse as an integer from 0 to 31 for the table branches, or Parse or the index
                // throws.
                if (ilsu == "0" || ilsu == "3" || ilsu == "7" || ilsu == "50" || ilsu == "31" || ilsu == "23" || ilsu == "27" || ilsu == "28") {
                    tag = "12\"><COMPOSE>" + unico2[Int32.Parse(smmd.Split('.')[1])] + "</COMPOSE>";
                } else if (ilsu == "8" || ilsu == "9" || ilsu == "10" || ilsu == "11" || ilsu == "12" || ilsu == "13" || ilsu == "30") {
                    tag = "0\"><COMPOSE>" + unico3[Int32.Parse(smmd.Split('.')[1])] + "</COMPOSE>";
                } else if (ilsu == "6") {
                    tag = "13\"><COMPOSE>" + unico1[Int32.Parse(smmd.Split('.')[1])] + "</COMPOSE>";
                } else {
                    // Other codes insert the number as plain text; smmd "3.5" with code "1" gives
                    // 10"><CHAR>5</CHAR>.
                    tag = "10\"><CHAR>" + smmd.Split('.')[1] + "</CHAR>";
                }
                // The bare COMPOSE markers are swapped for the full opening tag and the closing
                // tag with its COMPCHARSHAPE element.
                return tag.Replace("<COMPOSE>", compose_start).Replace("</COMPOSE>", compose_end);
            }

        }

        /// <summary>
        /// Like conv_uninum, but an empty smmd gives the leading number 12 and most codes use
        /// unico3.
        /// </summary>
        private string conv_uninum_g(string smmd, string ilsu)
        {
            string tag = "";
            string compose_start = "<COMPOSE CharShapeSize=\"-4\" CircleType=\"0\" ComposeType=\"0\">";//굴림 8
            string compose_end = "<COMPCHARSHAPE ShapeID=\"-1\" /></COMPOSE>";//굴림의 끝

            if (smmd == "") {
                tag = "12\"><CHAR></CHAR>"; return tag.Replace("<COMPOSE>", compose_start).Replace("</COMPOSE>", compose_end);
            } else {
                // The first, third and final branches produce the same text, so only codes "0",
                // "50", "31" and "23" (leading 13) and "6" (leading 14 with unico2) differ from
                // the rest.
                if (ilsu == "3" || ilsu == "7" || ilsu == "26" || ilsu == "27" || ilsu == "28") {
                    tag = "12\"><COMPOSE>" + unico3[Int32.Parse(smmd.Split('.')[1])] + "</COMPOSE>";
                } else if (ilsu == "0" || ilsu == "50" || ilsu == "31" || ilsu == "23") {
                    tag = "13\"><COMPOSE>" + unico3[Int32.Parse(smmd.Split('.')[1])] + "</COMPOSE>";
                } else if (ilsu == "8" || ilsu == "9" || ilsu == "10" || ilsu == "11" || ilsu == "12" || ilsu == "13" || ilsu == "30") {
                    tag = "12\"><COMPOSE>" + unico3[Int32.Parse(smmd.Split('.')[1])] + "</COMPOSE>";
                } else if (ilsu == "6") {
                    tag = "14\"><COMPOSE>" + unico2[Int32.Parse(smmd.Split('.')[1])] + "</COMPOSE>";
                } else {
                    tag = "12\"><COMPOSE>" + unico3[Int32.Parse(smmd.Split('.')[1])] + "</COMPOSE>";
                }
                return tag.Replace("<COMPOSE>", compose_start).Replace("</COMPOSE>", compose_end);
            }
        }

        /// <summary>
        /// Maps an ilsu code to the fill value put into a grid cell; the first set is for the first
        /// week row, the second for later rows, and the checks never overlap, so their order does
        /// not change the result.
        /// </summary>
        private string get_boardfill_g(string ilsu, bool isfirst)
        {
            if (isfirst) {
                // Example: "ロ" gives 19 in the first week and 20 later, while an unlisted code
                // such as "5" gives 8 and 2.
                if (ilsu == "ロ") { return "19"; }
                if (ilsu == "3" || ilsu == "7" || ilsu == "26" || ilsu == "27" || ilsu == "28") { return "6"; }
                if (ilsu == "8" || ilsu == "9" || ilsu == "10" || ilsu == "11" || ilsu == "12" || ilsu == "13" || ilsu == "30") { return "6"; }
                if (ilsu == "0" || ilsu == "2" || ilsu == "50" || ilsu == "31" || ilsu == "23" || ilsu == "24") { return "7"; }
                return "8";
            } else {
                if (ilsu == "ロ") { return "20"; }
                if (ilsu == "3" || ilsu == "7" || ilsu == "26" || ilsu == "27" || ilsu == "28") { return "14"; }
                if (ilsu == "8" || ilsu == "9" || ilsu == "10" || ilsu == "11" || ilsu == "12" || ilsu == "13" || ilsu == "30") { return "14"; }
                if (ilsu == "0" || ilsu == "2" || ilsu == "50" || ilsu == "31" || ilsu == "23" || ilsu == "24") { return "9"; }
                return "2";
            }
        }

        /// <summary>
        /// Same mapping as get_boardfill_g except that in later rows code "6" gives 18 instead of
        /// 2; in the first row "6" still falls through to 8.
        /// </summary>
        private string get_boardfill_gs(string ilsu, bool isfirst)
        {
            if (isfirst) {
                if (ilsu == "ロ") { return "19"; }
                if (ilsu == "3" || ilsu == "7" || ilsu == "26" || ilsu == "27" || ilsu == "28") { return "6"; }
                if (ilsu == "0" || ilsu == "2" || ilsu == "50" || ilsu == "31" || ilsu == "23" || ilsu == "24") { return "7"; }
                if (ilsu == "8" || ilsu == "9" || ilsu == "10" || ilsu == "11" || ilsu == "12" || ilsu == "13" || ilsu == "30") { return "6"; }
                return "8";
            } else {
                if (ilsu == "ロ") { return "20"; }
                if (ilsu == "3" || ilsu == "7" || ilsu == "26" || ilsu == "27" || ilsu == "28") { return "14"; }
                if (ilsu == "0" || ilsu == "2" || ilsu == "50" || ilsu == "31" || ilsu == "23" || ilsu == "24") { return "9"; }
                if (ilsu == "8" || ilsu == "9" || ilsu == "10" || ilsu == "11" || ilsu == "12" || ilsu == "13" || ilsu == "30") { return "14"; }
                if (ilsu == "6") { return "18"; }
                return "2";
            }
        }

        /// <summary>
        /// Fill values for the one-row-per-day table; "ロ" shares its values (5 first, 16 later)
        /// with the first and third code groups.
        /// </summary>
        private string get_boardfill_se(string ilsu, bool isfirst)
        {
            if (isfirst) {
                if (ilsu == "ロ") { return "5"; }
                if (ilsu == "3" || ilsu == "7" || ilsu == "26" || ilsu == "27" || ilsu == "28") { return "5"; }
                if (ilsu == "0" || ilsu == "2" || ilsu == "50" || ilsu == "31" || ilsu == "23" || ilsu == "24") { return "7"; }
                if (ilsu == "8" || ilsu == "9" || ilsu == "10" || ilsu == "11" || ilsu == "12" || ilsu == "13" || ilsu == "30") { return "5"; }
                return "8";
            } else {
                if (ilsu == "ロ") { return "16"; }
                if (ilsu == "3" || ilsu == "7" || ilsu == "26" || ilsu == "27" || ilsu == "28") { return "16"; }
                if (ilsu == "0" || ilsu == "2" || ilsu == "50" || ilsu == "31" || ilsu == "23" || ilsu == "24") { return "9"; }
                if (ilsu == "8" || ilsu == "9" || ilsu == "10" || ilsu == "11" || ilsu == "12" || ilsu == "13" || ilsu == "30") { return "16"; }
                return "2";
            }
        }
    }
}
