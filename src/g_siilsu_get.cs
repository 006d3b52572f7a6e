using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace g_siilsu_get
{
    /// <summary>
    /// Helpers the document writers share: template reading, text escaping, cell paragraphs and
    /// row height measuring. It builds no controls.
    /// </summary>
    public class Form1 : Form
    {
        public Form1(int mode)
        {
        }

        /// <summary>
        /// The whole text of a template file, read as UTF-8.
        /// </summary>
        public string get_fromfile(string path)
        {
            return File.ReadAllText(path, Encoding.UTF8);
        }

        /// <summary>
        /// Escapes text for the document markup; &amp; goes first.
        /// </summary>
        public string get_text(string text)
        {
            text = text.Replace("&", "&amp;");
            text = text.Replace("<", "&lt;");
            text = text.Replace(">", "&gt;");
            return text;
        }

        /// <summary>
        /// One paragraph per line of text (lines split on "\r\n"), each line escaped. Empty text
        /// gives one empty paragraph.
        /// </summary>
        public string get_tag2(string parashape, string charshape, string text)
        {
            StringBuilder tag = new StringBuilder();
            foreach (string line in text.Split(new string[] { "\r\n" }, StringSplitOptions.None)) {
                tag.Append("<P ParaShape=\"" + parashape + "\" Style=\"0\"><TEXT CharShape=\"" + charshape + "\"><CHAR>" + get_text(line) + "</CHAR></TEXT></P>");
            }
            return tag.ToString();
        }

        /// <summary>
        /// The number of lines text takes when wrapped to maxwidth in font; 0 for empty text.
        /// </summary>
        public int get_boxlines(string text, float maxwidth, Font font)
        {
            if (string.IsNullOrEmpty(text)) { return 0; }

            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp)) {
                int chars, lines;
                g.MeasureString(text, font, new SizeF(maxwidth, 1000000f), StringFormat.GenericDefault, out chars, out lines);
                return lines;
            }
        }

        /// <summary>
        /// The largest get_boxlines among texts: the tallest cell of a week.
        /// </summary>
        public int get_boxlines_array(string[] texts, float maxwidth, Font font)
        {
            int max_lines = 0;
            foreach (string text in texts) {
                max_lines = Math.Max(max_lines, get_boxlines(text, maxwidth, font));
            }
            return max_lines;
        }

        /// <summary>
        /// Shares extra out over heights in place, as evenly as integers allow, so that their sum
        /// grows by exactly extra.
        /// </summary>
        public void enurri_give_average(int extra, List<int> heights)
        {
            if (heights.Count == 0) { return; }
            for (int i = 0; i < heights.Count; i++) {
                heights[i] += extra / heights.Count + (i < extra % heights.Count ? 1 : 0);
            }
        }
    }
}
