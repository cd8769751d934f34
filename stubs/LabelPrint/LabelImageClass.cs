// STAND-IN for LabelPrint, the COM library ("EZ" API) of the BZB barcode label printer, a device
// that these machines lack. It is NOT the library and talks to no printer.
//
// It has only the members of LabelPrint.LabelImageClass that GarlaTo calls (GarlaTo/src/Util/
// StrihWapper.cs). A label is begun, its texts and barcode are drawn into it, and printing appends
// the label, once per copy, to the text file labels.txt in the program's folder: a line
// "[label WIDTHxHEIGHT PORT n]" and then one line per drawn item "x,y text" or "x,y |barcode|".
using System;
using System.Collections.Generic;
using System.IO;

namespace LabelPrint
{
    public class LabelImageClass
    {
        private readonly List<string> items = new List<string>();
        private int width, height;

        public void BeginLabel(int width, int height)
        {
            this.width = width;
            this.height = height;
            items.Clear();
        }

        public void DrawText(int x, int y, int w, int h, string text, string font, int size, string style, int charset,
            int angle, int align, int a1, int a2, int a3)
        {
            items.Add(x + "," + y + " " + text);
        }

        public void DrawBarcode(int x, int y, int w, int h, int angle, int type, string code, int narrow, int wide,
            string font, int size, string style, int charset)
        {
            items.Add(x + "," + y + " |" + code + "|");
        }

        public void EZPrintLabel(int count, string portType, int port)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "labels.txt");
            for (int i = 0; i < count; i++)
                File.AppendAllText(file, "[label " + width + "x" + height + " " + portType + " " + port + "]" + Environment.NewLine
                    + string.Join(Environment.NewLine, items) + Environment.NewLine);
        }
    }
}
