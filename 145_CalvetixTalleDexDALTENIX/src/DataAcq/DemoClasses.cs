/*
 * Generates demo acquisition data. DemoPeakParameter evaluates a Gaussian peak built from a
 * DemoPeakInfo at a time in milliseconds, and DemoMonitReader turns lines of a comma-separated
 * text file into rows of floats. The shared file handling sits in DemoFileReader: a caller sets
 * Acquire, raises the counter with CounterIncrement, and calls Prepare to open the
 * highest-numbered existing file before GetData. CleanUp or Dispose releases the file; with no
 * file open, GetData returns rows of zeros.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Calvetix.TalleDex.DALTENIX.DataAcq
{
	public class DemoPeakParameter
	{
		/// <summary>
		/// The constructor argument replaces this. A default instance keeps sigma and both range
		/// limits at zero, so GetValue returns 0 for every time.
		/// </summary>
		private DemoPeakInfo _peakInfo = new DemoPeakInfo();
		
        // RangeMax property
        public int RangeMax
        {
            get { return _rangeMax; }
            set { _rangeMax = value; }
        }

		public DemoPeakParameter()
		{}

		public DemoPeakParameter( DemoPeakInfo src)
		{
			_peakInfo = src;
			// Scales FWHM by 1000 and converts it to sigma; FWHM 0.1 gives 100 / 2.3548 ≈ 42.47.
			_sigma = ( src.FWHM * 1000 ) / CalcSigma ;

			// The peak is evaluated only within six sigma of its centre, RT times 60000. For RT
			// 1.0 and sigma 42.47 the range is 59745 to 60255, after Convert.ToInt32 rounds to the
			// nearest integer.
			_rangeMin = Convert.ToInt32( ( src.RT * FromMinToMs ) - ( 6 * _sigma ) );
			_rangeMax = Convert.ToInt32( ( src.RT * FromMinToMs  ) + ( 6 * _sigma ) );


		}
		
		public double GetValue( Int32 currentRT )
		{
			// Both bounds are exclusive, so a time equal to _rangeMin or _rangeMax yields 0.
			if( _rangeMin < currentRT && _rangeMax > currentRT )
			{
				// Fの計算
				_value = Math.Exp( Math.Pow( currentRT - ( _peakInfo.RT * FromMinToMs ), 2 ) / ( 2 * Math.Pow( _sigma, 2)) * -1 ) * _peakInfo.Intensity;
			}
			else
			{
				_value = 0;
			} 

			return _value;
		}

		private const int FromMinToMs = 60000;
		private const int FromSectoMs = 1000;
		/// <summary>
		/// Ratio of FWHM to standard deviation for a Gaussian, about 2.3548.
		/// </summary>
		private static readonly double CalcSigma = 2 * Math.Sqrt( 2 * Math.Log(2) );

		private double	_sigma; 
		private int		_rangeMin;
		private int		_rangeMax;
		private double	_value;

	}

    internal class DemoFileReader
    {

        static DemoFileReader()
        {
            _defaultDir = string.Empty;
            // The field is static, so this directory, or any value later set through DefaultDir,
            // applies to every reader.
            _defaultDir = Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location );
        }

        public void CounterIncrement()
        {
            _counter++;
        }

        public static string DefaultDir
        {
            set { _defaultDir = value; }
        }
        public bool Acquire
        {
            set { _acquire = value; }
        }

        public virtual void Dispose()
        {
            CleanUp();
        }

        public void Prepare()
        {
            if ( ! _acquire ) { return; }
            
            string fileName = CreateDefaultFileName();
            // When no file exists, including when CounterIncrement was never called, _reader stays
            // null and GetData returns zeros.
            if ( string.IsNullOrEmpty( fileName ) )
            {
                _reader = null;
                return;
            }

            _fs = new FileStream( fileName, FileMode.Open, FileAccess.Read, FileShare.Read );
            _reader = new StreamReader( _fs );
        }

        protected string CreateDefaultFileName()
        {
            string filePath = string.Empty;
            // Counts down from _counter - 1 to 0 and keeps the first file that exists. With
            // counter 3 and "Monit{0}.txt" it tries Monit2.txt, Monit1.txt, then Monit0.txt.
            for ( int i = _counter - 1 ; 0 <= i ; i-- )
            {
                string fileName = string.Format( _defaultFileName, i );
                filePath = Path.Combine( _defaultDir, fileName );
                if ( File.Exists( filePath ) )
                {
                    break;
                }
                else
                {
                    filePath = string.Empty;
                }
            }
            return filePath;
        }

        public void CleanUp()
        {
            if ( _reader != null )
            {
                // Both references are cleared, so a repeated call does nothing and GetData falls
                // back to zero rows.
                _reader.Dispose();
                _reader = null;
            }

            if ( _fs != null )
            {
                _fs.Dispose();
                _fs = null;
            }
        }

        #region - fields -

        protected FileStream _fs;
        protected StreamReader _reader;

        private static string _defaultDir;

        protected string _defaultFileName = string.Empty;
        private int _counter;

        private bool _acquire;

        #endregion
    }

    internal class DemoMonitReader : DemoFileReader
    {
        public DemoMonitReader( string path )
        {
            _defaultFileName = "Monit{0}.txt";

            _path = path;

            if ( !string.IsNullOrEmpty( _path ) )
            {
                // Only the file name is kept, and it has no {0} placeholder, so every index gives
                // the same name. That name is looked up in the default directory, not in the
                // directory of path.
                _defaultFileName = Path.GetFileName( _path );
            }
        }

        /// <summary>
        /// Each time point is added as its own row of statusLogParameterNum values.
        /// </summary>
        public List<List<float>> GetData( int statusLogParameterNum, int dataNum )
        {
            List<List<float>> ret = new List<List<float>>();
            List<float> values = new List<float>();
            if ( _reader == null )
            {
                // Without a file, each row holds statusLogParameterNum zeros.
                for ( int i = 0 ; i < dataNum ; i++ )
                {
                    values = new List<float>();
                    for ( int j = 0 ; j < statusLogParameterNum ; j++ )
                    {
                        values.Add( 0 );
                    }
                    ret.Add( values );
                }
                return ret;
            }

            char[] delimiter = new char[] { ',' };
            for ( int timePoint = 0 ; timePoint < dataNum ; timePoint++ )
            {
                values = new List<float>();
                string str = string.Empty;
                try
                {
                    // Rewinds to the start at end of file, so the file's lines repeat for as long
                    // as data is requested.
                    if ( _reader.EndOfStream )
                    {
                        _fs.Seek( 0, SeekOrigin.Begin );
                    }
                    str = _reader.ReadLine();
                }
                catch ( Exception )
                {
                    // eofに届かなくても、メモリが不足している等で、ReadLineに失敗することがある。
                    // こういったときに、eofと判定して_readerを破棄すると、
                    // 取得再開時にnullptr例外でプログラムがクラッシュする。
                    str = string.Empty;
                }

                // Columns past statusLogParameterNum are ignored and missing ones become 0. Text
                // that float.TryParse rejects under the current culture also becomes 0, so "1.5,
                // x" with three parameters gives 1.5, 0, 0.
                string[] s = str.Split( delimiter );
                for ( int filter = 0 ; filter < statusLogParameterNum ; filter++ )
                {
                    if ( filter < s.Length )
                    {
                        string s2 = s[ filter ].Trim();
                        float f = 0;
                        float.TryParse( s2, out f );
                        values.Add( f );
                    }
                    else
                    {
                        values.Add( 0 );
                    }
                }
                ret.Add( values );
            }
            return ret;
        }

        private string _path = string.Empty;
    }
}
