/*
 * Supplies demo chromatogram samples by reading one number per line from a text file opened by the
 * base reader, rewinding to the start when the file runs out.
 */
namespace Calvetix.TalleDex.DALTENIX.DataAcq
{
  using System;
  using System.Collections.Generic;

  internal class DemoChromReader : DemoFileReader, IDemoChrom
  {
    private EChromDataChannel _ch;
    private string _path = string.Empty;

    /// <summary>
    /// The setter discards its value, so the rate has no effect on what GetData returns.
    /// </summary>
    public int BaseRate
    {
      set
      {
      }
    }

    /// <summary>
    /// Without a path the name stays the "Chrom{0}.txt" pattern; with one only its file-name part
    /// is kept, so "data\run1.txt" gives "run1.txt".
    /// </summary>
    public DemoChromReader(EChromDataChannel ch, string path)
    {
      this._ch = ch;
      this._defaultFileName = "Chrom{0}.txt";
      this._path = path;
      if (!string.IsNullOrEmpty(this._path))
        this._defaultFileName = System.IO.Path.GetFileName(this._path);
    }

    /// <summary>
    /// Returns exactly dataNum values, none when dataNum is zero or less; with no open reader every
    /// value is 0.0.
    /// </summary>
    public List<double> GetData(int dataNum)
    {
      List<double> doubleList = new List<double>();
      if (this._reader == null)
      {
        for (int index = 0; index < dataNum; ++index)
          doubleList.Add(0.0);
        return doubleList;
      }
      for (int index = 0; index < dataNum; ++index)
      {
        string s = string.Empty;
        try
        {
          if (this._reader.EndOfStream)
            this._fs.Seek(0L, System.IO.SeekOrigin.Begin);
          s = this._reader.ReadLine();
        }
        catch (Exception)
        {
          s = string.Empty;
        }
        double result = 0.0;
        // A failed read or a line that is not a number yields 0.0, because TryParse sets the
        // result to zero on failure.
        double.TryParse(s, out result);
        doubleList.Add(result);
      }
      return doubleList;
    }
  }
}
