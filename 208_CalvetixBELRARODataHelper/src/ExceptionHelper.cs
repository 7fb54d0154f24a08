using System;
using Calvetix.UniversalControl.Types;
using System.Diagnostics;
using System.Text;
using System.Data;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// Static factory for driver exceptions. Each method builds the exception and, unless logging
    /// is false, logs it before returning it, so callers can write "throw
    /// ExceptionHelper.Create...(...)" and get the log entry and the throw in one step.
    /// </summary>
    public static class ExceptionHelper
    {
        /// <summary>
        /// The message comes first, then the caller chain. For example, message "Bad value" from
        /// Foo gives "Bad value at Foo".
        /// </summary>
        private static readonly string LOG_FORMAT = "{0} {1}";
        /// <summary>
        /// Goes before every method name in the caller chain, so the log reads like a stack trace
        /// line.
        /// </summary>
        private static readonly string STACK_SEPARATOR = "at ";

        /// <summary>
        /// Create an UCControlException and Log the specified Message with the Exception
        /// </summary>
        /// <param name="action">ODIS Action</param>
        /// <param name="message">Log Message</param>
        /// <param name="logging">Logging flag</param>
        /// <returns>UCControlException</returns>
        public static UCControlException CreateRCControlException(UCControlException.UCActions action, string message, bool logging = true)
        {
            // The exception is built before logging because the logger is given the exception
            // object itself.
            UCControlException exception = new UCControlException(action, message);

            if(logging == true)
            {
                // Depth 1 records only the method that called this helper.
                DriverLogger.LogRCControlException(action, string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), exception);
            }

            return exception;
        }

        /// <summary>
        /// Create an UCControlException and Log with the Exception
        /// </summary>
        /// <param name="action">ODIS Action</param>
        /// <param name="exception">Inner Exception</param>
        /// <param name="logging">Logging flag</param>
        /// <returns>UCControlException</returns>
        public static UCControlException CreateRCControlException(UCControlException.UCActions action, Exception exception, bool logging = true)
        {
            UCControlException newException = new UCControlException(action, exception);

            if (logging == true)
            {
                // The log text comes from the wrapped exception's Message, since this overload
                // takes no message of its own.
                DriverLogger.LogRCControlException(action, string.Format(LOG_FORMAT, exception.Message, GetCallerMethodName(1)), newException);
            }

            return newException;
        }

        /// <summary>
        /// Create an UCControlException and Log the specified Message with the Inner Exception
        /// </summary>
        /// <param name="action">ODIS Action</param>
        /// <param name="message">Log Message</param>
        /// <param name="exception">Inner Exception</param>
        /// <param name="logging">Logging flag</param>
        /// <returns>UCControlException</returns>
        public static UCControlException CreateRCControlException(UCControlException.UCActions action, string message, Exception exception, bool logging = true)
        {
            UCControlException newException = new UCControlException(action, message, exception);

            if (logging == true)
            {
                DriverLogger.LogRCControlException(action, string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), newException);
            }

            return newException;
        }

        /// <summary>
        /// Create an UCFatalException and Log the specified Message
        /// </summary>
        /// <param name="message">Log Message</param>
        /// <param name="logging">Logging flag</param>
        /// <returns>UCFatalException</returns>
        public static UCFatalException CreateRCFatalException(string message, bool logging = true)
        {
            UCFatalException exception = new UCFatalException(message);

            if (logging == true)
            {
                DriverLogger.LogRCFatalException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), exception);
            }

            return exception;
        }

        /// <summary>
        /// Create an UCNotImplementedException and Log the specified Message
        /// </summary>
        /// <param name="message">Log Message</param>
        /// <param name="logging">Logging flag</param>
        /// <returns>UCNotImplementedException</returns>
        public static UCNotImplementedException CreateRCNotImplementedException(string message, bool logging = true)
        {
            // The message is used only for the log. The exception is built without it.
            UCNotImplementedException exception = new UCNotImplementedException();
            
            if (logging == true)
            {
                DriverLogger.LogRCNotImplementedException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), exception);
            }

            return exception;
        }

        /// <summary>
        /// Create an Exception of the specified type with the specified message.
        /// Typically used for device processing exceptions.
        /// The type must implement a constructor which takes a string as a parameter.
        /// </summary>
        /// <param name="exceptionType">Exception type</param>
        /// <param name="message">Exception message</param>
        /// <param name="logging">Logging flag</param>
        /// <returns>Exception of exception type with a message</returns>
        public static Exception CreateException(Type exceptionType, string message, bool logging = true)
        {
            // The type must have a public constructor that takes one string. If it has none,
            // Activator throws before the null check below.
            Exception exception = Activator.CreateInstance(exceptionType, message) as Exception;
            // This is null when the created object is not an Exception. The message is logged
            // without an exception, then an ArgumentException is thrown instead of returned.
            if (exception == null)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, string.Format(LOG_FORMAT, message, GetCallerMethodName(1)));
                throw new ArgumentException();
            }

            if(logging == true)
            {
                DriverLogger.LogException(DriverLogger.LogLevel.Error, string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), exception);
            }

            return exception;
        }

        /// <summary>
        /// Create an Exception of the specified type with the specified message and inner exception.
        /// The type must implement a constructor which takes a string and Exception as a parameter.
        /// </summary>
        /// <param name="exceptionType">Exception type</param>
        /// <param name="message">Exception message</param>
        /// <param name="exception">Exception</param>
        /// <param name="logging">Logging flag</param>
        /// <returns>Exception of exception type with a message and inner exception</returns>
        public static Exception CreateException(Type exceptionType, string message, Exception exception, bool logging = true)
        {
            // The type must have a public constructor that takes a string and an Exception, in
            // that order.
            Exception returnException = Activator.CreateInstance(exceptionType, message, exception) as Exception;
            if (returnException == null)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Error, string.Format(LOG_FORMAT, message, GetCallerMethodName(1)));
                throw new ArgumentException();
            }

            if (logging == true)
            {
                DriverLogger.LogException(DriverLogger.LogLevel.Error, string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), returnException);
            }

            //Returned exception is the created exception, which wraps the inner exception
            return returnException;
        }

        /// <summary>
        /// Create an ArgumentException.
        /// </summary>
        /// <param name="logging">Logging flag</param>
        /// <returns>ArgumentException</returns>
        public static ArgumentException CreateArgumentException(bool logging = true)
        {
            ArgumentException exception = new ArgumentException();

            if (logging == true)
            {
                // An empty message still yields the caller chain, for example " at Foo".
                DriverLogger.LogArgumentException(string.Format(LOG_FORMAT, string.Empty, GetCallerMethodName(1)), exception);
            }

            return exception;
        }
        /// <summary>
        /// Create an ArgumentException with the specified message. 
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="logging">Logging flag</param>
        /// <returns>ArgumentException with a message</returns>
        public static ArgumentException CreateArgumentException(string message, bool logging = true)
        {
            ArgumentException exception = new ArgumentException(message);

            if (logging == true)
            {
                DriverLogger.LogArgumentException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), exception);
            }

            return exception;
        }
        
        /// <summary>
        /// Create an ArgumentException with the specified message and inner exception. 
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="exception">Exception</param>
        /// <param name="logging">Logging flag</param>
        /// <returns>ArgumentException with a message and inner exception</returns>
        public static ArgumentException CreateArgumentException(string message, Exception exception, bool logging = true)
        {
            ArgumentException returnException = new ArgumentException(message, exception);

            if (logging == true)
            {
                DriverLogger.LogArgumentException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), returnException);
            }

            return returnException;
        }

        /// <summary>
        /// Create an ArgumentException with the specified message and param name. 
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="param">Name of the parameter that caused the exception.</param>
        /// <param name="logging">Logging flag</param>
        /// <returns>ArgumentException with a message and param name</returns>
        public static ArgumentException CreateArgumentException(string message, string param, bool logging = true)
        {
            ArgumentException exception = new ArgumentException(message, param);

            if (logging == true)
            {
                DriverLogger.LogArgumentException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), exception);
            }

            return exception;
        }

        /// <summary>
        /// Create an ArgumentException with the specified message, param name and inner exception. 
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="param">Name of the parameter that caused the exception.</param>
        /// <param name="exception">Exception</param>
        /// <param name="logging">Logging flag</param>
        /// <returns>ArgumentException with a message, param name and inner exception</returns>
        public static ArgumentException CreateArgumentException(string message, string param, Exception exception, bool logging = true)
        {
            ArgumentException returnException = new ArgumentException(message, param, exception);

            if (logging == true)
            {
                DriverLogger.LogArgumentException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), returnException);
            }

            return returnException;
        }

        /// <summary>
        /// Create a NotImplementedException
        /// </summary>
        /// <param name="logging">Logging flag</param>
        /// <returns>NotImplementedException</returns>
        public static NotImplementedException CreateNotImplementedException(bool logging = true)
        {
            NotImplementedException exception = new NotImplementedException();

            if (logging == true)
            {
                // The NotImplementedException overloads use depth 2, so the log names the caller
                // and that caller's caller, for example "msg at Foo at Bar".
                DriverLogger.LogNotImplementedException(string.Format(LOG_FORMAT, string.Empty, GetCallerMethodName(2)), exception);
            }
            
            return exception;
        }

        /// <summary>
        /// Create a NotImplementedException with the specified message. 
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="logging">Logging flag</param>
        /// <returns>NotImplementedException with a message</returns>
        public static NotImplementedException CreateNotImplementedException(string message, bool logging = true)
        {
            NotImplementedException exception = new NotImplementedException(message);

            if (logging == true)
            {
                DriverLogger.LogNotImplementedException(string.Format(LOG_FORMAT, message, GetCallerMethodName(2)), exception);
            }

            return exception;
        }

        /// <summary>
        /// Create a NotImplementedException with the specified message and inner exception. 
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="exception">Exception</param>
        /// <param name="logging">Logging flag</param>
        /// <returns>NotImplementedException with a message and inner exception</returns>
        public static NotImplementedException CreateNotImplementedException(string message, Exception exception, bool logging = true)
        {
            NotImplementedException newException = new NotImplementedException(message, exception);

            if (logging == true)
            {
                DriverLogger.LogNotImplementedException(string.Format(LOG_FORMAT, message, GetCallerMethodName(2)), newException);
            }
            
            return newException;
        }
        /// <summary>
        /// Create an InvalidOperationException.
        /// </summary>
        /// <param name="logging">Logging flag</param>
        /// <returns>InvalidOperationException</returns>
        public static InvalidOperationException CreateInvalidOperationException(bool logging = true)
        {
            InvalidOperationException exception = new InvalidOperationException();

            if (logging == true)
            {
                DriverLogger.LogInvalidOperationException(string.Format(LOG_FORMAT, string.Empty, GetCallerMethodName(1)), exception);
            }
            
            return exception;
        }

        /// <summary>
        /// Create an InvalidOperationException with the specified message. 
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="logging">Logging flag</param>
        /// <returns>InvalidOperationException with a message</returns>
        public static InvalidOperationException CreateInvalidOperationException(string message, bool logging = true)
        {
            InvalidOperationException exception = new InvalidOperationException(message);

            if (logging == true)
            {
                DriverLogger.LogInvalidOperationException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), exception);
            }
            
            return exception;
        }

        /// <summary>
        /// Create an InvalidOperationException with the specified message and inner exception. 
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="logging">Logging flag</param>
        /// <returns>InvalidOperationException with a message</returns>
        public static InvalidOperationException CreateInvalidOperationException(string message, Exception exception, bool logging = true)
        {
            InvalidOperationException newException = new InvalidOperationException(message, exception);

            if (logging == true)
            {
                DriverLogger.LogInvalidOperationException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), newException);
            }
            
            return newException;
        }

        /// <summary>
        /// Create an DataException.
        /// </summary>
        /// <param name="logging">Logging flag</param>
        /// <returns>DataException</returns>
        public static DataException CreateDataException(bool logging = true)
        {
            DataException exception = new DataException();

            if (logging == true)
            {
                DriverLogger.LogDataException(string.Format(LOG_FORMAT, string.Empty, GetCallerMethodName(1)), exception);
            }

            return exception;
        }

        /// <summary>
        /// Create an DataException with the specified message. 
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="logging">Logging flag</param>
        /// <returns>DataException with a message</returns>
        public static DataException CreateDataException(string message, bool logging = true)
        {
            DataException exception = new DataException(message);

            if (logging == true)
            {
                DriverLogger.LogDataException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), exception);
            }

            return exception;
        }

        /// <summary>
        /// Create an DataException with the specified message and inner exception. 
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="logging">Logging flag</param>
        /// <returns>DataException with a message</returns>
        public static DataException CreateDataException(string message, Exception exception, bool logging = true)
        {
            DataException newException = new DataException(message, exception);

            if (logging == true)
            {
                DriverLogger.LogDataException(string.Format(LOG_FORMAT, message, GetCallerMethodName(1)), newException);
            }

            return newException;
        }

        /// <summary>
        /// Get callers method name based on the request[count], not checking type of the caller
        /// </summary>
        /// <param name="count">The numeber of steps through the stack to retrieve</param>
        /// <returns>Return the caller method names joined in order</returns>
        private static string GetCallerMethodName(int count)
        {
            // false skips file and line information. Only method names are read below.
            StackTrace stack = new StackTrace(false);
            StringBuilder stackBuilder = new StringBuilder();

            // This runs count times, adding one "at Name" per frame from the nearest caller
            // outward. With count 0 the result is empty.
            for (int stackIndex = 0; stackIndex < count; ++stackIndex)
            {
                stackBuilder.Append(STACK_SEPARATOR);
                //We get the caller of this function, so the values are offset by 2
                stackBuilder.Append(stack.GetFrame(2+stackIndex).GetMethod().Name);
            }

            return stackBuilder.ToString();
        }

    }
}
