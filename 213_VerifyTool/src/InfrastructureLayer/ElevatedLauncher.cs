/*
 * Starts a program through the Windows shell with the "runas" verb, so Windows asks for elevation.
 * It can wait for the program to exit. It returns false, logging the reason when a logger was
 * given, if the file is absent or the start throws.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;


namespace VerifyTool.InfrastructureLayer
{
    /// <summary>
    /// ElevatedLauncher class
    /// </summary>
    public class ElevatedLauncher
    {
        private string _programPath = string.Empty;
        private Logger _logger;
        private Form _parentForm;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="programPath">プログラムのパスを指定する</param>
        public ElevatedLauncher(String programPath, Form parentForm, Logger logger)
        {
            _programPath = programPath;
            _logger = logger;
            _parentForm = parentForm;
        }

        /// <summary>
        /// 昇格状態でプログラムを起動する
        /// </summary>
        /// <param name="arguments">起動引数</param>
        /// <param name="waitExit">終了を待つ場合true</param>
        /// <returns>戻り値（true＝成功）</returns>
        public Boolean Run(string arguments, bool waitExit)
        {
            // A missing program never reaches the shell; the only failure record is the log line.
            if (!File.Exists(_programPath))
            {
                if (_logger != null)
                    _logger.Write("Not found:" + _programPath);

                return false;
            }

            // Verb is honoured only with UseShellExecute set to true.
            ProcessStartInfo start = new ProcessStartInfo
            {
                UseShellExecute = true,
                FileName = _programPath,
                Verb = "runas",
                Arguments = arguments
            };

            if (_parentForm != null)
            {
                // Shell error dialogs are owned by the parent window. Reading Handle creates the
                // window handle if it does not exist yet.
                start.ErrorDialog = true;
                start.ErrorDialogParentHandle = _parentForm.Handle;
            }

            try
            {
                // If the user declines the elevation prompt, Process.Start throws Win32Exception,
                // which the catch below turns into false.
                Process service = Process.Start(start);
                if (waitExit)
                {
                    service.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                if (_logger != null)
                    _logger.Write(ex.Message + ":" + ex.StackTrace);

                return false;
            }

            // True means the start call returned (and, if asked, the process was awaited); the
            // exit code is not checked.
            return true;
        }
    }
}
