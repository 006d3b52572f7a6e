/*
 * Tests drive the month-plan writers end to end: each case calls a Form1 writer with small lists,
 * then reads the written document back from the hwp folder and checks its tables, cell texts,
 * spans, heights and fills. The writers work from the current directory, so UseSettings swaps in a
 * copy with a chosen print_monp.ini. The current directory is shared by the whole process, so
 * parallel runs are turned off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using dravalio.schoolmaster.monthp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace monthp.Tests
{
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// The build output folder, which holds the shipped templates under prt_db.
        /// </summary>
        static readonly string built = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Each test starts in the build output with an hwp folder ready, whatever directory a
        /// previous test left current.
        /// </summary>
        public Form1Tests()
        {
            Environment.CurrentDirectory = built;
            Directory.CreateDirectory("hwp");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = built;
        }

        /// <summary>A working folder apart from the shipped settings, with the shipped templates and the given settings.</summary>
        static void UseSettings(string ini)
        {
            // Every file under prt_db is copied with its relative path kept, so the copy has the
            // layout the writers expect; earlier copies are overwritten.
            string own = Path.Combine(built, "settings");
            foreach (string file in Directory.GetFiles(Path.Combine(built, "prt_db"), "*", SearchOption.AllDirectories)) {
                string to = Path.Combine(own, file.Substring(built.Length).TrimStart('/'));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to, true);
            }
            Directory.CreateDirectory(Path.Combine(own, "hwp"));
            File.WriteAllText(Path.Combine(own, "print_monp.ini"), ini);
            Environment.CurrentDirectory = own;
        }

        /// <summary>Loads a written document, checks that it is whole, and returns its tables.</summary>
        static List<XElement> Tables(string name)
        {
            // The raw text is checked for a leftover レ before parsing, and Parse throws if the
            // markup is not well formed.
            string text = File.ReadAllText(Path.Combine("hwp", name + ".hwp"));
            Assert.DoesNotContain("レ", text);
            XElement doc = XElement.Parse(text);
            // Every BorderFill, CharShape and ParaShape id that a BODY element refers to must be
            // defined by an element of the upper-cased name in HEAD.
            foreach (string kind in new[] { "BorderFill", "CharShape", "ParaShape" }) {
                var defined = doc.Element("HEAD").Descendants(kind.ToUpper()).Select(e => (string)e.Attribute("Id"));
                var used = doc.Element("BODY").Descendants().Select(e => (string)e.Attribute(kind)).Where(v => v != null);
                Assert.Empty(used.Except(defined));
            }
            List<XElement> tables = doc.Descendants("TABLE").ToList();
            foreach (XElement table in tables) {
                List<XElement> rows = table.Elements("ROW").ToList();
                // RowCount must match the rows written, and the first cells' RowAddr values must
                // run 0, 1, 2 and so on in order; no cell's span may reach past the table.
                Assert.Equal((int)table.Attribute("RowCount"), rows.Count);
                Assert.Equal(Enumerable.Range(0, rows.Count), rows.Select(r => (int)r.Element("CELL").Attribute("RowAddr")));
                foreach (XElement cell in table.Descendants("CELL")) {
                    Assert.True((int)cell.Attribute("ColAddr") + (int)cell.Attribute("ColSpan") <= (int)table.Attribute("ColCount"));
                    Assert.True((int)cell.Attribute("RowAddr") + (int)cell.Attribute("RowSpan") <= rows.Count);
                }
            }
            return tables;
        }

        static List<XElement> DataRows(XElement table) { return table.Elements("ROW").Skip(3).ToList(); }
        static int Height(XElement row) { return (int)row.Element("CELL").Attribute("Height"); }
        static string Text(XElement cell) { return string.Join("|", cell.Descendants("CHAR").Select(c => c.Value)); }
        /// <summary>
        /// The first cell is skipped, so index 0 here is the first day column after the week cell.
        /// </summary>
        static List<string> Fills(XElement row) { return row.Elements("CELL").Skip(1).Select(c => (string)c.Attribute("BorderFill")).ToList(); }

        static void Calendar(string notice)
        {
            // Two weeks, Sunday to Saturday: a blank day, a two-line day in week two, and code "0" in both weeks.
            var dd = new List<string> { "ロ", "3.2", "3.3", "3.4", "3.5", "3.6", "3.7", "3.8", "3.9", "3.10", "3.11", "3.12", "3.13", "3.14" };
            var nae = new List<string> { "", "입학식", "", "a<b", "", "", "", "", "하나レ둘", "", "", "", "", "" };
            var ilsu = new List<string> { "ロ", "0", "1", "1", "1", "1", "1", "1", "0", "1", "1", "1", "1", "1" };
            // dd, nae and ilsu run in parallel, one entry per day: index 0 is Sunday of week one,
            // and index 8 is Monday 3.9 of week two.
            new Form1("2026").save_monthp_hml("3", dd, nae, ilsu, new List<string> { "1주", "2주" }, notice, "2026");
        }

        static void VerticalList(List<string> remarks)
        {
            var dd = new List<string> { "3.1", "3.2", "3.3" };
            var yuil = new List<string> { "일", "월", "화" };
            var nae = new List<string> { "휴일", "입학식レ&", "" };
            var ilsu = new List<string> { "1", "0", "1" };
            Form1 form = new Form1("2026");
            // A null list calls the overload without remarks, so both forms of save_monthp_se_hml
            // are covered.
            if (remarks == null) { form.save_monthp_se_hml("3", dd, yuil, nae, ilsu, "공지", "2026"); }
            else { form.save_monthp_se_hml("3", dd, yuil, nae, ilsu, "공지", "2026", remarks); }
        }

        [Fact]
        public void Button_writes_the_sample_list()
        {
            using (Form1 form = new Form1()) {
                form.Show();
                ((Button)form.Controls["button1"]).PerformClick();
            }
            XElement table = Tables("아싸가오리").Single();
            List<XElement> rows = DataRows(table);
            // 65 sample rows, then the total row.
            Assert.Equal(66, rows.Count);
            Assert.Equal("합계내", Text(rows.Last()));
            // The first week cell spans two rows, so the second row carries only its three other
            // cells.
            Assert.Equal("2", (string)rows[0].Element("CELL").Attribute("RowSpan"));
            Assert.Equal(3, rows[1].Elements("CELL").Count());
        }

        [Fact]
        public void List_drops_short_entries_merges_equal_weeks_and_escapes_once()
        {
            var entries = new List<string> { "AレxレyレzレExtra", "Aレxレa&b<c>レz", "too shortレx", "Bレxレyレz" };
            new Form1("2026").save_monthp_list(entries, "목록", "계");
            List<XElement> rows = DataRows(Tables("목록").Single());
            // Three entries remain, plus the total row: "too shortレx" has two parts and is
            // dropped, while the five-part first entry is kept.
            Assert.Equal(4, rows.Count);
            // A, A, B: the second A row sits under a week cell spanning two rows.
            Assert.Equal(new[] { 4, 3, 4 }, rows.Take(3).Select(r => r.Elements("CELL").Count()));
            Assert.Equal(new[] { "2", "1" }, new[] { rows[0], rows[2] }.Select(r => (string)r.Element("CELL").Attribute("RowSpan")));
            Assert.Equal("A", Text(rows[0].Element("CELL")));
            // The parsed value equals the raw text, which holds only if &, < and > were escaped
            // exactly once.
            Assert.Equal("a&b<c>", Text(rows[1].Elements("CELL").ElementAt(1)));
            Assert.Equal("B", Text(rows[2].Element("CELL")));
        }

        [Fact]
        public void Calendar_writes_weeks_and_notice()
        {
            Calendar("공지 & 알림");
            XElement table = Tables("3월 행사 일정").Single();
            // Cell 1 holds Monday 3.2, so with seven columns Sunday gets no column under the
            // shipped settings.
            Assert.Equal("7", (string)table.Attribute("ColCount"));
            List<XElement> rows = DataRows(table);
            Assert.Equal(3, rows.Count);
            Assert.Equal("공지|공지 & 알림", Text(rows[2]));
            // Two week rows and the notice row add up to 42269; week two is taller because 하나レ둘
            // takes two lines.
            Assert.Equal(42269, rows.Sum(Height));
            Assert.True(Height(rows[1]) > Height(rows[0]));
            // Monday has code "0" in both weeks; the first week has fills of its own.
            Assert.NotEqual(Fills(rows[0])[0], Fills(rows[1])[0]);
            // The date, padded with spaces, and the day's text are separate paragraphs.
            Assert.Equal(" 3.2 |입학식", Text(rows[0].Elements("CELL").ElementAt(1)));
            Assert.Equal(" 3.4 |a<b", Text(rows[0].Elements("CELL").ElementAt(3)));
        }

        [Fact]
        public void Calendar_follows_the_settings()
        {
            // Setting 0110 adds an eighth column and drops the notice row, and the four guljae
            // names fill the first table's first row.
            UseSettings("[GYANGSIC]\nGfont=굴림ロ돋움ロ바탕ロ굴림ロ굴림ロ1ロ2\nguljae=가レ나レ다レ라\n[SET]\nSetting=0110\n");
            Calendar("공지");
            List<XElement> tables = Tables("3월 행사 일정");
            Assert.Equal("가|나|다|라", Text(tables[0].Element("ROW")));
            XElement table = tables[1];
            Assert.Equal("8", (string)table.Attribute("ColCount"));
            List<XElement> rows = DataRows(table);
            Assert.Equal(2, rows.Count);
            // Sunday of the first week is a "ロ" day: no date and no text.
            Assert.Equal("|", Text(rows[0].Elements("CELL").ElementAt(1)));
            // The cell zone ends at the last row (3 header rows + 2 data rows, so index 4) and the
            // last column (8 columns, so index 7).
            Assert.Equal("4", (string)table.Descendants("CELLZONE").Single().Attribute("EndRowAddr"));
            Assert.Equal("7", (string)table.Descendants("CELLZONE").Single().Attribute("EndColAddr"));

            // Lowercase section and key names still take effect, and the title key renames the
            // file; with only two guljae names the first row shows 담당, 부장, 교감, 교장.
            UseSettings("[gyangsic]\ngfont=굴림ロ돋움ロ바탕ロ굴림ロ굴림ロ1ロ2\nguljae=가レ나\ntitle=월중 행사\n[set]\nsetting=0011\n");
            Calendar("공지");
            tables = Tables("3월 월중 행사");
            Assert.Equal("담당|부장|교감|교장", Text(tables[0].Element("ROW")));
            Assert.Equal("7", (string)tables[1].Attribute("ColCount"));
            Assert.Equal(3, DataRows(tables[1]).Count);
        }

        [Fact]
        public void Vertical_list_drops_sundays_and_fills_empty_remarks()
        {
            VerticalList(null);
            List<XElement> rows = DataRows(Tables("3월 행사 일정").Single());
            Assert.Equal(3, rows.Count);
            // Sunday 3.1 is dropped, so the first row is Monday. レ appears as a space, & reads
            // back unescaped, and the empty remark cell adds a trailing empty paragraph.
            Assert.Equal("3.2|월|입학식 &|", Text(rows[0]));
            Assert.Equal("공지|공지", Text(rows[2]));
            Assert.Equal(66600, rows.Sum(Height));
        }

        [Fact]
        public void Vertical_list_keeps_sundays_and_remarks_by_setting()
        {
            UseSettings("[gyangsic]\ngfont=굴림ロ돋움ロ바탕ロ굴림ロ굴림ロ1ロ2\n[set]\nsetting=0100\n");
            // Setting 0100 keeps Sunday and the remark column and drops the notice row, so the
            // three rows are the three days, with the remarks 쉼, empty and 비고.
            VerticalList(new List<string> { "쉼", "", "비고" });
            List<XElement> rows = DataRows(Tables("3월 행사 일정").Single());
            Assert.Equal(new[] { "3.1|일|휴일|쉼", "3.2|월|입학식 &|", "3.3|화||비고" }, rows.Select(Text));
        }
    }
}
