// Receives the error-services server's events through the library, with the stand-in server
// from stubs/ in place of the COM server.
using System;
using torneTec.CmnDSErrorServicesInterfacesLib;
using torneTec.CmnDSErrorServicesInterfacesLib.Stubs;
namespace Example
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            ErrorServicesStub server = new ErrorServicesStub();
            // Events creates the event provider on first access, passing the server, and returns
            // that same provider later, so every add and remove below acts on one object.
            _IDsUserErrorMessageEvents_Event events = server.Events;
            // Kept in a variable because removal needs this same delegate instance; a second
            // lambda written alike would be a different delegate and would not match.
            _IDsUserErrorMessageEvents_OnSetErrorInfoEventHandler onSetErrorInfo = info => Console.WriteLine("set error info: " + info.GetMessageString() + " (module " + info.ModuleName + ", id " + info.MessageID + ", " + info.ErrorType + ")");
            events.OnMessage += info =>
            {
                Console.WriteLine("message: " + info.GetMessageString());
                // The server passes this same message object to the handler, so the handler
                // answers through Result and the loop below reads that value back.
                info.Result = DsUserInterfaceResultConstant.dsuircOK;
            };
            events.OnSetErrorInfo += onSetErrorInfo;
            // Each argument becomes its own message; with no arguments nothing is raised here.
            foreach (string text in args)
            {
                UserMessageInfoStub message = new UserMessageInfoStub(text, "Example", 1, DsUserErrorTypeConstant.dsuetcInfo, DsUserInterfaceTypeConstant.dsuitcOK);
                server.RaiseOnMessage(message);
                Console.WriteLine("answer: " + message.Result);
            }
            UserMessageInfoStub error = new UserMessageInfoStub("disk full", "Example", 2, DsUserErrorTypeConstant.dsuetcUserError, DsUserInterfaceTypeConstant.dsuitcRetryCancel);
            server.RaiseOnSetErrorInfo(error);
            events.OnSetErrorInfo -= onSetErrorInfo;
            // onSetErrorInfo was this event's only handler, so this second raise prints nothing,
            // while the OnMessage handler stays connected for the next line.
            server.RaiseOnSetErrorInfo(error);
            server.RaiseOnMessage(new UserMessageInfoStub("still connected", "Example", 3, DsUserErrorTypeConstant.dsuetcInfo, DsUserInterfaceTypeConstant.dsuitcOK));
            ((IDisposable)events).Dispose();
        }
    }
}
