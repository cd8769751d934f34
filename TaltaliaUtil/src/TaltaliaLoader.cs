/*
 * Reads a semicolon-delimited text file in windows-1251 encoding and fills the inherited Nkld with
 * one header and a list of item rows. Load clears the failure flag, and InternalLoad reads the
 * whole file into one string. Parse skips ahead to the "[Header]" marker, parses the next usable
 * line as the header, skips ahead to "[Body]", and sends every remaining line to ParseLine.
 * ReadNextString supplies all of these lines and drops blank lines and lines that start with '-'.
 * A read error or a missing marker sets loadFailed, but a bad header or item line only shows a
 * message box and is skipped.
 */
using System;
using System.Text;
using Integration;
using System.Globalization;
using System.IO;


namespace TaltaliaUtil
{
  public class TaltaliaLoader : Loader
  {
    System.Text.Encoding w1251 = System.Text.Encoding.GetEncoding ("windows-1251");
    CultureInfo cultureInfo = CultureInfo.InvariantCulture;
    /// <summary>
    /// Placeholder value stored in date fields whose text does not parse.
    /// </summary>
    DateTime nullDate = new DateTime (1900, 1, 1);
    /// <summary>
    /// Set only by the catch blocks in InternalLoad and Parse, and reset at the start of each Load.
    /// </summary>
    bool loadFailed;

    public TaltaliaLoader ()
    {
      _nakl = new Nkld ();
    }

    public override bool Load ()
    {
      // Returns false if the file could not be read or its format was wrong; these errors are
      // also shown in message boxes. Only a missing DataFilePath is thrown on to the caller.
      loadFailed = false;
      InternalLoad ();
      return !loadFailed;
    }

    public override string ConnectionString { get { throw new NotSupportedException (); } set { throw new NotSupportedException (); } }

    
    void InternalLoad ()
    {
      // This check sits outside the try, so the exception is not turned into a message box and
      // reaches Load's caller.
      if (string.IsNullOrEmpty (DataFilePath))
      {
        throw new Exception ("Не задан путь к файлу с данными");
      }

      try
      {
        using (FileStream fs = new FileStream (DataFilePath, FileMode.Open, FileAccess.Read))
        {
          using (StreamReader sr = new StreamReader (fs, w1251))
          {
            string str = sr.ReadToEnd ();
            
            Parse(str);
          }
        }
      }
      catch (IOException ex)
      {
        loadFailed = true;
        System.Windows.Forms.MessageBox.Show("Ошибка в InternalLoad\n" + ex.Message);
      }
      catch (Exception ex)
      {
        loadFailed = true;
        System.Windows.Forms.MessageBox.Show("Ошибка в InternalLoad\n" + ex.Message);
      }
    }

    private void Parse (string str)
    {
      try
      {
        using (StringReader sr = new StringReader(str))
        {
          string line;
          // Lines before the marker are ignored, and the comparison ignores case. Reaching the end
          // of input first throws, which Parse's catch turns into loadFailed.
          do
          {
            line = ReadNextString(sr);

            if (line == null)
            {
              throw new Exception("Не верный формат файла накладной Протека!");
            }
            
          } while (String.Compare(line, "[Header]", true) != 0);

          line = ReadNextString(sr);

          // If no line follows the marker, ParseHeader gets null and its own catch reports it. The
          // search for "[Body]" that follows then fails on end of input.
          ParseHeader(line);

          do
          {
            line = ReadNextString(sr);

            if (line == null)
            {
              throw new Exception("Не верный формат файла накладной Протека!");
            }
            
          } while (String.Compare(line, "[Body]", true) != 0);

          // The body has no end marker, so every line up to the end of input is treated as an
          // item.
          while ((line = ReadNextString(sr)) != null)
          {
            ParseLine(line);
          }
        }
      }
      catch (Exception)
      {
        loadFailed = true;
        System.Windows.Forms.MessageBox.Show("Ошибка в Parse");
      }
    }

    private void ParseLine (string str)
    {
      string s = string.Empty;

      try
      {
        // Fields 0–7, 9, 11, 12 and 14–19 are read. A line with fewer than 20 parts throws on an
        // out-of-range index, and the row is then skipped with a message showing field 1 if it was
        // already read.
        string[] lineParts = str.Split(';');

        NkldItemInfo info = new NkldItemInfo();

        info.CODEPST = lineParts[0];
        info.NAME = lineParts[1]; s = info.NAME;
        info.FIRM = lineParts[2];
        info.CNTR = lineParts[3];

        int qnitity;
        if (!string.IsNullOrEmpty(lineParts[4]) && int.TryParse(lineParts[4], out qnitity))
        {
          info.QNT = qnitity;
        }

        decimal price2;
        // InvariantCulture means the decimal separator must be '.'. Text that fails to parse
        // leaves the property as NkldItemInfo initializes it.
        if (!string.IsNullOrEmpty(lineParts[5]) && decimal.TryParse(lineParts[5], NumberStyles.Float, cultureInfo, out price2))
        {
          info.PRICE2 = price2;
        }

        decimal price1;
        if (!string.IsNullOrEmpty(lineParts[6]) && decimal.TryParse(lineParts[6], NumberStyles.Float, cultureInfo, out price1))
        {
          info.PRICE1 = price1;
        }

        decimal price2No;
        if (!string.IsNullOrEmpty(lineParts[7]) && decimal.TryParse(lineParts[7], NumberStyles.Float, cultureInfo, out price2No))
        {
          info.PRICE2N = price2No;
        }

        // NDS is the markup of PRICE2 over PRICE2N in percent, rounded to a whole number with
        // midpoints away from zero. For example, 112.5 against 100 gives 12.5, which becomes 13.
        // The zero check on PRICE2N prevents division by zero.
        if (info.PRICE2N != 0 && info.PRICE2 != 0)
        {
          decimal d1 = info.PRICE2;
          decimal d2 = info.PRICE2N;
          decimal d3 = d1 - d2;
          decimal d4 = (d3 * 100) / d2;
          info.NDS = Convert.ToDouble(decimal.Round(d4, 0, MidpointRounding.AwayFromZero));
        }

        double percentLim;
        if (!string.IsNullOrEmpty(lineParts[9]) && double.TryParse(lineParts[9], NumberStyles.Float, cultureInfo, out percentLim))
        {
          info.PRCOPT = percentLim;
        }

        info.NUMGTD = lineParts[11];

        ParseSeries(info, lineParts[12]);

        DateTime date;
        // This overload parses with the current culture, unlike the numeric fields.
        if (DateTime.TryParse(lineParts[14], out date))
        {
          info.DateMade = date;
        }
        else
        {
          info.DateMade = nullDate;
        }

        if (DateTime.TryParse(lineParts[15], out date))
        {
          info.GDATE = date;
        }
        else
        {
          info.GDATE = nullDate;
        }

        info.EAN13 = lineParts[16];

        if (DateTime.TryParse(lineParts[17], out date))
        {
          info.DATEPRC = date;
        }
        else
        {
          info.DATEPRC = nullDate;
        }

        decimal regPrice;
        // There is no empty check here because TryParse simply returns false for empty text.
        if (decimal.TryParse(lineParts[18], NumberStyles.Float, cultureInfo, out regPrice))
        {
          info.REGPRC = regPrice;
        }

        double printDate;
        if (double.TryParse(lineParts[19], NumberStyles.Float, cultureInfo, out printDate))
        {
          info.PRCIMP = printDate;
        }

        Nkld.Items.Add(info);
      }
      catch (Exception)
      {
        System.Windows.Forms.MessageBox.Show("Не удалось добавить строку\n" + s, "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Splits the series field on '^' into SER, SERTIF, a third part with the certificate date and
    /// org, and optional note parts. Any exception is swallowed, so the item is still added.
    /// </summary>
    private void ParseSeries(NkldItemInfo item, string str)
    {
      // Set before the try, so SERTDATE is nullDate even when the field is empty or malformed.
      item.SERTDATE = nullDate;

      try
      {
        if (string.IsNullOrEmpty(str))
        {
          return;
        }

        string[] sers = str.Split('^');

        if (sers.Length < 3)
        {
          return;
        }

        item.SER = sers[0];

        item.SERTIF = sers[1];

        string str2 = new string(sers[2].ToCharArray());

        DateTime date;
        // Only the first 10 characters are parsed as the date.
        if (str2.Length >= 10 && DateTime.TryParse(str2.Substring(0, 10), out date))
        {
          item.SERTDATE = date;
        }

        int len = str2.Length;

        if (str2.Length > 11)
        {
          // Takes the text from index 11 up to, but not including, the last character. For a
          // length of 20, this is Substring(11, 8), covering indexes 11–18. A length of 12 gives
          // an empty string.
          item.SERTORG = str2.Substring(11, len - 12);
        }

        if (sers.Length > 3)
        {
          for (int i = 3; i < sers.Length; i++)
          {
            // Each extra part is appended followed by a newline.
            item.Note += sers[i] + "\n";
          }
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Field 0 becomes NDOC. DATEDOC is set only if field 1 parses, and is otherwise left
    /// unchanged.
    /// </summary>
    void ParseHeader (string str)
    {
      try
      {
        string[] lineParts = str.Split(';');

        Nkld.Header.NDOC = lineParts[0];

        DateTime date;
        if (DateTime.TryParse(lineParts[1], out date))
        {
          Nkld.Header.DATEDOC = date;
        }
      }
      catch (Exception )
      {
        System.Windows.Forms.MessageBox.Show("Ошибка в ParseHeader\n" + str);
      }
    }

    /// <summary>
    /// Each skipped line recurses once, and the method returns null only at end of input.
    /// </summary>
    string ReadNextString (StringReader sr)
    {
      try
      {
        string str = sr.ReadLine();

        if (str == null)
        {
          return null;
        }

        if (str == string.Empty)
        {
          return ReadNextString(sr);
        }

        if (str[0] == '-')
        {
          return ReadNextString(sr);
        }

        return str;
      }
      catch (Exception )
      {
        System.Windows.Forms.MessageBox.Show("Ошибка в ReadNextString");
        return null;
      }
    }

  }
}
