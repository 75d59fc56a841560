// Stand-in for BarcodeLib (not served): only the members PrivaRix calls. It really encodes
// CODE128 (code set B, code set C for runs of four or more digits) and draws the bars black on
// white, centred in an image of the asked size.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace BarcodeLib
{
    public enum TYPE
    {
        /// <summary>
        /// CODE128 is the only value in this stub, whereas the real BarcodeLib TYPE lists many
        /// symbologies.
        /// </summary>
        CODE128
    }

    public class Barcode : IDisposable
    {
        // Bar/space widths of the symbol values 0..105 and the stop (106).
        private static readonly string[] PATTERNS = {
            "212222", "222122", "222221", "121223", "121322", "131222", "122213", "122312", "132212", "221213",
            "221312", "231212", "112232", "122132", "122231", "113222", "123122", "123221", "223211", "221132",
            "221231", "213212", "223112", "312131", "311222", "321122", "321221", "312212", "322112", "322211",
            "212123", "212321", "232121", "111323", "131123", "131321", "112313", "132113", "132311", "211313",
            "231113", "231311", "112133", "112331", "132131", "113123", "113321", "133121", "313121", "211331",
            "231131", "213113", "213311", "213131", "311123", "311321", "331121", "312113", "312311", "332111",
            "314111", "221411", "431111", "111224", "111422", "121124", "121421", "141122", "141221", "112214",
            "112412", "122114", "122411", "142112", "142211", "241211", "221114", "413111", "241112", "134111",
            "111242", "121142", "121241", "114212", "124112", "124211", "411212", "421112", "421211", "212141",
            "214121", "412121", "111143", "111341", "131141", "114113", "114311", "411113", "411311", "113141",
            "114131", "311141", "411131", "211412", "211214", "211232", "2331112" };

        private const int CODE_C = 99, CODE_B = 100, START_B = 104, START_C = 105, STOP = 106;

        /// <summary>
        /// The type argument is never read in this stub: every call encodes CODE128, unlike
        /// BarcodeLib, which picks the encoder from the type.
        /// </summary>
        public Image Encode(TYPE type, string data, int width, int height)
        {
            List<int> values = new List<int>();
            bool setC = false;
            int i = 0;
            while (i < data.Length)
            {
                int digits = 0;
                while (i + digits < data.Length && char.IsDigit(data[i + digits])) digits++;
                if (digits >= 4 || (setC && digits >= 2))
                {
                    if (!setC) values.Add(values.Count == 0 ? START_C : CODE_C);
                    setC = true;
                    for (int end = i + digits / 2 * 2; i < end; i += 2)
                    {
                        values.Add((data[i] - '0') * 10 + data[i + 1] - '0');
                    }
                }
                else
                {
                    if (data[i] < 32 || data[i] > 126)
                    {
                        throw new ArgumentException("CODE128: märk pole lubatud: " + data[i]);
                    }
                    if (setC || values.Count == 0) values.Add(values.Count == 0 ? START_B : CODE_B);
                    setC = false;
                    values.Add(data[i] - 32);
                    i++;
                }
            }
            int check = values[0];
            for (int k = 1; k < values.Count; k++) check += k * values[k];
            values.Add(check % 103);
            values.Add(STOP);

            int modules = 0;
            foreach (int v in values) foreach (char w in PATTERNS[v]) modules += w - '0';
            int barWidth = width / modules;
            if (barWidth < 1)
            {
                throw new ArgumentException("CODE128: pilt on koodi jaoks liiga kitsas.");
            }

            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                int x = (width - modules * barWidth) / 2;
                foreach (int v in values)
                {
                    string pattern = PATTERNS[v];
                    for (int k = 0; k < pattern.Length; k++)
                    {
                        int w = (pattern[k] - '0') * barWidth;
                        // Even positions are bars, odd ones spaces.
                        if (k % 2 == 0) g.FillRectangle(Brushes.Black, x, 0, w, height);
                        x += w;
                    }
                }
            }
            return bitmap;
        }

        public void Dispose()
        {
        }
    }
}
