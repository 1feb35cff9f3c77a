/*
 * Exposes four static events, one per severity, through which callers subscribe to error reports
 * with a code and a debug message. Each event keeps its handler chain in a matching static field
 * of HandlerDispatcher. Adding a handler combines it into that field and then calls
 * EnableMessageHandler with the matching ErrorMessageType. Removing a handler only unlinks it from
 * the chain and makes no dispatcher call.
 */
using System;
namespace QUARAVIK.nsPdfEditor.Interop
{
	// DELEGATES
	public delegate void ErrorHandler(Int32 code, String debugMsg);

	public enum OptionalModuleID
	{
		Converter = 0,
		/// <summary>
		/// Takes the value 1 implicitly, following Converter.
		/// </summary>
		OCR
	};


    internal static partial class HandlerDispatcher
    {
        /// <summary>
        /// Each field holds the combined delegate chain for one severity and stays null until the
        /// first handler is added; the Utility event accessors below are the code here that writes
        /// them.
        /// </summary>
        public static ErrorHandler mWarning = null;
        public static ErrorHandler mError = null;
        public static ErrorHandler mCriticalError = null;
        public static ErrorHandler mFatalError = null;
    }

	public static class Utility
	{
		// region EVENTS
		#region EVENTS

		public static event ErrorHandler Warning
		{
			add
			{
				// Delegate.Combine with a null chain returns the new handler itself, so the first
				// subscriber needs no special case; adding the same handler twice puts it in the
				// chain twice, so it is invoked twice.
				QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mWarning = (ErrorHandler)Delegate.Combine(QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mWarning, value);
				// Runs on every add, not just the first, so EnableMessageHandler is called once
				// per subscriber.
				QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.EnableMessageHandler(QUARAVIK.ErrorMessageType.ErrorMessageType_Warning);
			}
			remove
			{
                // Delegate.Remove drops the last occurrence of the handler and returns null once
                // the chain is empty.
                QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mWarning = (ErrorHandler)Delegate.Remove(QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mWarning, value);
			}
		}

		public static event ErrorHandler Error
		{
			add
			{
                QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mError = (ErrorHandler)Delegate.Combine(QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mError, value);
				QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.EnableMessageHandler(QUARAVIK.ErrorMessageType.ErrorMessageType_Error);
			}
			remove
			{
                QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mError = (ErrorHandler)Delegate.Remove(QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mError, value);
			}
		}

		public static event ErrorHandler CriticalError
		{
			add
			{
                QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mCriticalError = (ErrorHandler)Delegate.Combine(QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mCriticalError, value);
				QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.EnableMessageHandler(QUARAVIK.ErrorMessageType.ErrorMessageType_CriticalError);
			}
			remove
			{
                QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mCriticalError = (ErrorHandler)Delegate.Remove(QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mCriticalError, value);
			}
		}

		public static event ErrorHandler FatalError
		{
			add
			{
                QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mFatalError = (ErrorHandler)Delegate.Combine(QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mFatalError, value);
				QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.EnableMessageHandler(QUARAVIK.ErrorMessageType.ErrorMessageType_FatalError);
			}
			remove
			{
				QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mFatalError = (ErrorHandler)Delegate.Remove(QUARAVIK.nsPdfEditor.Interop.HandlerDispatcher.mFatalError, value);
			}
		}

		#endregion

        public static class Debug
        {

            public enum CrashType
            {
                DivideZero = 0x0000,                       
                AccessViolation = 0x0001,                  
                CPPException = 0x0002,                    
                Abort = 0x0003,                            
                Interrupt = 0x0004,                         
                PureVirtualFunctionCall = 0x0005,              
                InvalidParameter = 0x0006,                       
            }
            public static int SetBreakAlloc(System.Int32 allocFrame)
            {
                return -1;
            }
            public static void CrashCall(CrashType type)
            {
            }
        }
	};
}
