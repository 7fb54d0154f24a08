/*
 * Builds exceptions for driver code to throw and, unless the logging flag is false, writes each
 * one to DriverLogger at the moment it is created, before the caller throws it. Every factory
 * follows the same path: construct the exception, then format the log text as the message, a space
 * and the calling method's name taken from the stack. It passes both to the DriverLogger method
 * that matches that exception kind, then returns the exception. The caller name comes from
 * GetCallerMethodName, which reads a fresh stack trace, so each factory must call it directly for
 * the frame offset to land on its own caller. The reflective CreateException overloads also throw
 * ArgumentException themselves when the requested type does not produce an Exception.
 */
using System;
using System.Diagnostics;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// UCControlException作成支援クラスです。
    /// </summary>
    public static class ExceptionHelper
    {
        #region プライベート メンバー
        /// <summary>
        /// ログ用の書式文字列
        /// </summary>
        private static readonly string LOG_FORMAT = "{0} {1}";
        /// <summary>
        /// スタック情報の区切り文字
        /// </summary>
        private static readonly string STACK_SEPARATOR = "at ";
        #endregion

        #region Calvetix.UniversalControl.Types.UCControlException―関連
        /// <summary>
        /// メッセージからException(UCControlException)を作成します。
        /// </summary>
        /// <param name="action">アクション。</param>
        /// <param name="message">メッセージ。</param>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(UCControlException)。</returns>
        public static UCControlException CreateUCControlException(
            UCControlException.UCActions action, string message, bool logging = true)
        {
            // The exception is returned, not thrown, so the caller decides whether to throw it;
            // the log entry below is written either way.
            UCControlException uce = new UCControlException(action, message);
            
            // 例外ログ
            if (logging)
            {
                // For example, message "timeout" from a caller named Connect is logged as "timeout
                // at Connect". GetCallerMethodName(1) must be called here, inside this method, so
                // that frame 2 of its stack is whoever called CreateUCControlException.
                DriverLogger.LogUCControlException(action,
                    string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), uce);
            }
            
            return uce;
        }


        /// <summary>
        /// ExceptionからException(UCControlException)を作成します。
        /// </summary>
        /// <param name="action">アクション。</param>
        /// <param name="exception">例外。</param>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(UCControlException)。</returns>
        public static UCControlException CreateUCControlException(
            UCControlException.UCActions action, Exception exception, bool logging = true)
        {
            // This overload wraps an existing exception; its log text uses that exception's
            // Message in place of a separate message.
            UCControlException uce = new UCControlException(action, exception);
            
            // 例外ログ
            if (logging)
            {
                // exception.Message is read only on this logging path; with logging false the
                // argument is not dereferenced here.
                DriverLogger.LogUCControlException(action,
                    string.Format(LOG_FORMAT, exception.Message, GetCallerMethodName(1)), uce);
            }            
            
            return uce;
        }


        /// <summary>
        /// メッセージとExceptionからException(UCControlException)を作成します。
        /// </summary>
        /// <param name="action">アクション。</param>
        /// <param name="message">メッセージ。</param>
        /// <param name="exception">例外。</param>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(UCControlException)。</returns>
        public static UCControlException CreateUCControlException(
            UCControlException.UCActions action, string message, Exception exception, bool logging = true)
        {
            // The log text uses the message argument, not the inner exception's Message, although
            // both reach the logger through uce.
            UCControlException uce = new UCControlException(action, message, exception);
            
            // 例外ログ
            if (logging)
            {
                DriverLogger.LogUCControlException(action,
                    string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), uce);
            }            
            
            return uce;
        }
        #endregion Calvetix.UniversalControl.Types.UCControlException―関連

        #region Calvetix.UniversalControl.Types.UCFatalException―関連
        /// <summary>
        /// メッセージからException(UCFatalException)を作成します。
        /// </summary>
        /// <param name="message">メッセージ。</param>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(UCFatalException)。</returns>
        public static UCFatalException CreateUCFatalException(string message, bool logging = true)
        {
            // Fatal exceptions carry no action code, so their logger call takes only the text and
            // the exception.
            UCFatalException uce = new UCFatalException(message);
            
            // 例外ログ
            if (logging)
            {
                DriverLogger.LogUCFatalException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), uce);
            }            
            
            return uce;
        }
        #endregion Calvetix.UniversalControl.Types.UCFatalException―関連

        #region Calvetix.UniversalControl.Types.UCNotImplementedException―関連
        /// <summary>
        /// メッセージからException(UCNotImplementedException)を作成します。
        /// </summary>
        /// <param name="message">メッセージ。</param>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(UCNotImplementedException)。</returns>
        public static UCNotImplementedException CreateUCNotImplementedException(string message, bool logging = true)
        {
            // This is built with the parameterless constructor: the message argument appears only
            // in the log text, not on the returned exception.
            UCNotImplementedException uce = new UCNotImplementedException();

            // 例外ログ
            if (logging)
            {
                // This uses a caller depth of 1, unlike the NotImplementedException factories
                // below, which record two frames.
                DriverLogger.LogUCNotImplementedException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), uce);
            }

            return uce;
        }
        #endregion Calvetix.UniversalControl.Types.UCNotImplementedException―関連


        #region その他の例外―関連
        /// <summary>
        /// メッセージからException(System.Exception)を作成します。
        /// </summary>
        /// <param name="exceptionType">例外タイプ。</param>
        /// <param name="message">メッセージ。</param>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(System.Exception)。</returns>
        public static Exception CreateException(Type exceptionType, string message, bool logging = true)
        {
            // Activator.CreateInstance looks for a public constructor of exceptionType that takes
            // one string; Activator itself throws if the type is null or has no such constructor,
            // before the null check below.
            Exception e = Activator.CreateInstance(exceptionType, message) as Exception;

            // If the instance is not an Exception, the as cast yields null. That case is logged at
            // Error level whatever the logging flag says, then rejected with an ArgumentException
            // that has no message.
            if (e == null)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, string.Format(LOG_FORMAT, message, GetCallerMethodName(1)));
                throw new ArgumentException();
            }

            // 例外ログ
            if (logging)
            {
                // The generic exception logger is used at Error level because the concrete type is
                // known only at run time.
                DriverLogger.LogException(DriverLogger.LogLevel.Error, string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), e);
            }

            return e;
        }


        /// <summary>
        /// メッセージとExceptionからException(System.Exception)を作成します。
        /// </summary>
        /// <param name="exceptionType">例外タイプ。</param>
        /// <param name="message">メッセージ。</param>
        /// <param name="exception">例外。</param>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(System.Exception)。</returns>
        public static Exception CreateException(Type exceptionType, string message, Exception exception, bool logging = true)
        {
            // This works like the one-string overload but needs a (string, Exception) constructor,
            // so the inner exception is handed to the new instance.
            Exception e = Activator.CreateInstance(exceptionType, message, exception) as Exception;

            if (e == null)
            {
                // The failure path is the same as in the one-string overload: always logged, then
                // an ArgumentException with no message.
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, string.Format(LOG_FORMAT, message, GetCallerMethodName(1)));
                throw new ArgumentException();
            }

            // 例外ログ
            if (logging)
            {
                DriverLogger.LogException(DriverLogger.LogLevel.Error, string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), e);
            }

            return e;
        }


        /// <summary>
        /// Exception(ArgumentException)を作成します。
        /// </summary>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(ArgumentException)。</returns>
        public static ArgumentException CreateArgumentException(bool logging = true)
        {
            // No message is given, so string.Empty takes the message slot of the log text and only
            // the caller part carries information.
            ArgumentException ae = new ArgumentException();

            // 例外ログ
            if (logging)
            {
                DriverLogger.LogArgumentException(string.Format(LOG_FORMAT, string.Empty, GetCallerMethodName(1)), ae);
            }

            return ae;
        }


        /// <summary>
        /// メッセージからException(ArgumentException)を作成します。
        /// </summary>
        /// <param name="message">メッセージ。</param>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(ArgumentException)。</returns>
        public static ArgumentException CreateArgumentException(string message, bool logging = true)
        {
            // The message becomes both the exception's Message and the first part of the log text.
            ArgumentException ae = new ArgumentException(message);
            
            // 例外ログ
            if (logging)
            {
                DriverLogger.LogArgumentException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), ae);
            }            
            
            return ae;
        }


        /// <summary>
        /// メッセージとExceptionからException(ArgumentException)を作成します。
        /// </summary>
        /// <param name="message">メッセージ。</param>
        /// <param name="exception">例外。</param>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(ArgumentException)。</returns>
        public static ArgumentException CreateArgumentException(string message, Exception exception, bool logging = true)
        {
            // The inner exception is attached to the returned exception but is left out of the
            // formatted log text.
            ArgumentException ae = new ArgumentException(message, exception);
            
            // 例外ログ
            if (logging)
            {
                DriverLogger.LogArgumentException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), ae);
            }            
            
            return ae;
        }


        /// <summary>
        /// メッセージと引数名からException(ArgumentException)を作成します。
        /// </summary>
        /// <param name="message">メッセージ。</param>
        /// <param name="param">引数の名前。</param>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(ArgumentException)。</returns>
        public static ArgumentException CreateArgumentException(string message, string param, bool logging = true)
        {
            // The second string is the parameter name, stored in ParamName and left out of the log
            // text. A literal null as the second argument is ambiguous between this overload and
            // the inner-exception one and does not compile without a cast.
            ArgumentException ae = new ArgumentException(message, param);
            
            // 例外ログ
            if (logging)
            {
                DriverLogger.LogArgumentException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), ae);
            }            
            
            return ae;
        }


        /// <summary>
        /// メッセージとExceptionからException(ArgumentException)を作成します。
        /// </summary>
        /// <param name="message">メッセージ。</param>
        /// <param name="param">引数の名前。</param>
        /// <param name="exception">例外。</param>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(ArgumentException)。</returns>
        public static ArgumentException CreateArgumentException(string message, string param, Exception exception, bool logging = true)
        {
            // Message, parameter name and inner exception map in that order onto the
            // ArgumentException(message, paramName, innerException) constructor.
            ArgumentException ae = new ArgumentException(message, param, exception);
            
            // 例外ログ
            if (logging)
            {
                DriverLogger.LogArgumentException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), ae);
            }            
            
            return ae;
        }


        /// <summary>
        /// Exception(NotImplementedException)を作成します。
        /// </summary>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(NotImplementedException)。</returns>
        public static NotImplementedException CreateNotImplementedException(bool logging = true)
        {
            // The NotImplementedException factories pass a depth of 2, so the log names the direct
            // caller and the method that called it.
            NotImplementedException nie = new NotImplementedException();

            // 例外ログ
            if (logging)
            {
                // With depth 2 the caller text holds two separator-prefixed names with nothing
                // between them, direct caller first; a call from Start made inside Run logs "at
                // Startat Run".
                DriverLogger.LogNotImplementedException(string.Format(LOG_FORMAT, string.Empty, GetCallerMethodName(2)), nie);
            }

            return nie;
        }


        /// <summary>
        /// メッセージからException(NotImplementedException)を作成します。
        /// </summary>
        /// <param name="message">メッセージ。</param>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(NotImplementedException)。</returns>
        public static NotImplementedException CreateNotImplementedException(string message, bool logging = true)
        {
            NotImplementedException nie = new NotImplementedException(message);

            // 例外ログ
            if (logging)
            {
                // The depth of 2 here matches the parameterless overload; the message fills the
                // first slot of the log text.
                DriverLogger.LogNotImplementedException(string.Format(LOG_FORMAT, message, GetCallerMethodName(2)), nie);
            }

            return nie;
        }


        /// <summary>
        /// メッセージとExceptionからException(NotImplementedException)を作成します。
        /// </summary>
        /// <param name="message">メッセージ。</param>
        /// <param name="exception">例外。</param>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(NotImplementedException)。</returns>
        public static NotImplementedException CreateNotImplementedException(string message, Exception exception, bool logging = true)
        {
            NotImplementedException nie = new NotImplementedException(message, exception);

            // 例外ログ
            if (logging)
            {
                DriverLogger.LogNotImplementedException(string.Format(LOG_FORMAT, message, GetCallerMethodName(2)), nie);
            }

            return nie;
        }


        /// <summary>
        /// Exception(InvalidOperationException)を作成します。
        /// </summary>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(InvalidOperationException)。</returns>
        public static InvalidOperationException CreateInvalidOperationException(bool logging = true)
        {
            // The InvalidOperationException factories follow the ArgumentException pattern, each
            // with a caller depth of 1.
            InvalidOperationException ioe = new InvalidOperationException();
            
            // 例外ログ
            if (logging)
            {
                DriverLogger.LogInvalidOperationException(string.Format(LOG_FORMAT, string.Empty, GetCallerMethodName(1)), ioe);
            }            
            
            return ioe;
        }


        /// <summary>
        /// メッセージからException(InvalidOperationException)を作成します。
        /// </summary>
        /// <param name="message">メッセージ。</param>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(InvalidOperationException)。</returns>
        public static InvalidOperationException CreateInvalidOperationException(string message, bool logging = true)
        {
            InvalidOperationException ioe = new InvalidOperationException(message);
            
            // 例外ログ
            if (logging)
            {
                DriverLogger.LogInvalidOperationException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), ioe);
            }            
            
            return ioe;
        }

        
        /// <summary>
        /// メッセージとExceptionからException(InvalidOperationException)を作成します。
        /// </summary>
        /// <param name="message">メッセージ。</param>
        /// <param name="exception">例外。</param>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(InvalidOperationException)。</returns>
        public static InvalidOperationException CreateInvalidOperationException(string message, Exception exception, bool logging = true)
        {
            InvalidOperationException ioe = new InvalidOperationException(message, exception);
            
            // 例外ログ
            if (logging)
            {
                DriverLogger.LogInvalidOperationException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), ioe);
            }            
            
            return ioe;
        }


        /// <summary>
        /// Exception(System.Data.DataException)を作成します。
        /// </summary>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(System.Data.DataException)。</returns>
        public static System.Data.DataException CreateDataException(bool logging = true)
        {
            // The type is fully qualified because System.Data is not among the using directives.
            System.Data.DataException de = new System.Data.DataException();
            
            // 例外ログ
            if (logging)
            {
                // As in the other parameterless factories, string.Empty fills the message slot of
                // the log text.
                DriverLogger.LogDataException(string.Format(LOG_FORMAT, string.Empty, GetCallerMethodName(1)), de);
            }            
            
            return de;
        }


        /// <summary>
        /// メッセージからException(System.Data.DataException)を作成します。
        /// </summary>
        /// <param name="message">メッセージ。</param>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(System.Data.DataException)。</returns>
        public static System.Data.DataException CreateDataException(string message, bool logging = true)
        {
            System.Data.DataException de = new System.Data.DataException(message);
            
            // 例外ログ
            if (logging)
            {
                DriverLogger.LogDataException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), de);
            }            
            
            return de;
        }


        /// <summary>
        /// メッセージとExceptionからException(System.Data.DataException)を作成します。
        /// </summary>
        /// <param name="message">メッセージ。</param>
        /// <param name="exception">例外。</param>
        /// <param name="logging">Exceptionをログ出力する場合はtrue、そうでない場合はfalse。</param>
        /// <returns>作成したException(System.Data.DataException)。</returns>
        public static System.Data.DataException CreateDataException(string message, Exception exception, bool logging = true)
        {
            // The inner exception travels on the returned DataException; only the message and
            // caller appear in the log text.
            System.Data.DataException de = new System.Data.DataException(message, exception);

            // 例外ログ
            if (logging)
            {
                DriverLogger.LogDataException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), de);
            }
            
            return de;
        }
        #endregion その他の例外―関連


        #region プライベート メソッド
        /// <summary>
        /// 呼び出し方法のメソッド名を取得します。
        /// </summary>
        /// <param name="count">呼び出し情報を参照する深さ。</param>
        /// <returns>発生源のメソッド名。</returns>
        private static string GetCallerMethodName(int count)
        {
            // StackTrace(false) captures frames without file or line information. Frame 0 is this
            // method, frame 1 the Create method that called it, and frame 2 that method's caller.
            StackTrace st = new StackTrace(false);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // The loop appends count frames starting at frame 2, each prefixed by the separator; a
            // count of 0 yields an empty string.
            for (int i = 0; i < count; i++)
            {
                sb.Append(STACK_SEPARATOR);
                // The fixed offset of 2 assumes exactly one Create method sits between the real
                // caller and this method; calling this through another helper layer would log a
                // name one frame too close.
                sb.Append(st.GetFrame(2 + i).GetMethod().Name);
            }

            return sb.ToString();
        }
        #endregion プライベート メソッド
    }
}
