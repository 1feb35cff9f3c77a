using System;
using System.Runtime.InteropServices;

namespace QUARAVIK.nsPdfEditor.Interop
{
    internal static partial class HandlerDispatcher
    {
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private unsafe delegate void MessageForwarder(int errorCode, char* debugMsg, void* context);

        /// <summary>
        /// One forwarder per ErrorMessageType, in its numeric order. They stay in this static field
        /// so the pointers the engine holds remain valid for the life of the process.
        /// </summary>
        private static readonly unsafe MessageForwarder[] mForwarders = new MessageForwarder[]
        {
            Module1.ForwardWarning, Module1.ForwardError, Module1.ForwardCriticalError, Module1.ForwardFatalError
        };

        /// <summary>
        /// Registers the forwarder of this type with the engine. Registering again replaces the
        /// engine's handler with the same one.
        /// </summary>
        public static unsafe void EnableMessageHandler(QUARAVIK.ErrorMessageType type)
        {
            IntPtr handler = Marshal.GetFunctionPointerForDelegate(mForwarders[(int)type]);
            Module1.SetErrorMessageHandler(type, (void*)handler, null);
        }
    }
}
