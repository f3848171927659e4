/*
 * Lets a caller configure a DICOM connection once through ClientPara and then send whatever
 * requests the DicomClient base holds, in one of three ways. The send can block and report
 * nothing, block and report an OperationState, or start without waiting. Each entry point first
 * checks the address, port and both AE titles. If a check fails, it logs through NLog and returns
 * early. Otherwise it passes the five settings to the base class. Exceptions from the base are
 * logged by message, never rethrown.
 */
using Dicom;
using Dicom.Network;
using QuanoVio.DicomLibrary.DataType;
using NLog;
using System;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace QuanoVio.DicomLibrary.Client
{
    public class LVDicomClient : DicomClient
    {
        private static readonly Logger myLogger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Matches four dot-separated groups, each 0 to 255. With no anchors, IsMatch succeeds if
        /// such a group sequence appears anywhere in the string.
        /// </summary>
        private static string ipAddrPattern = @"(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])";

        /// <summary>
        /// Read by every send method. It must be set before any call, because the checks read it
        /// outside the try blocks.
        /// </summary>
        public DicomClientParameter ClientPara { get; set; }
        public AsyncCallback CallBack { get; set; }
        /// <summary>
        /// Blocks until the base send returns. A bad setting or a thrown exception is only logged,
        /// so the caller cannot tell success from failure.
        /// </summary>
        public void Send()
        {
            
            // TryParse accepts IPv4 and IPv6 literals but not host names. The parsed value is
            // discarded, and the original string goes to the base send.
            if (!System.Net.IPAddress.TryParse(ClientPara.IPAddr,out System.Net.IPAddress ipAddr))
            {
                myLogger.Error("The IP Address is illegal!");
                return;
            }
            // Rejects zero and negative ports only.
            if (ClientPara.Port <= 0)
            {
                myLogger.Error("The port number is illegal!");
                return;
            }
            // Whitespace-only titles count as missing.
            if (string.IsNullOrWhiteSpace(ClientPara.CallingAE)|| string.IsNullOrWhiteSpace(ClientPara.CalledAE))
            {
                myLogger.Error("The AE Title (CallingAE or CalledAE) is illegal!");
                return;
            }
            try
            {
                Send(ClientPara.IPAddr, ClientPara.Port, ClientPara.IsUseTLS, ClientPara.CallingAE, ClientPara.CalledAE);
            }
            catch (Exception e)
            {
                // Only the message is logged, and the exception is swallowed.
                myLogger.Error(e.Message);
            }
        }
        /// <summary>
        /// Same checks as Send(), but every path sets state, so the caller can branch on Completed
        /// or Error.
        /// </summary>
        public void Send(ref OperationState state)
        {
            if (!System.Net.IPAddress.TryParse(ClientPara.IPAddr, out System.Net.IPAddress ipAddr))
            {
                myLogger.Error("The IP Address is illegal!");
                state = OperationState.Error;
                return;
            }
            if (ClientPara.Port <= 0)
            {
                myLogger.Error("The port number is illegal!");
                state = OperationState.Error;
                return;
            }
            if (string.IsNullOrWhiteSpace(ClientPara.CallingAE) || string.IsNullOrWhiteSpace(ClientPara.CalledAE))
            {
                myLogger.Error("The AE Title (CallingAE or CalledAE) is illegal!");
                state = OperationState.Error;
                return;
            }
            try
            {
                Send(ClientPara.IPAddr, ClientPara.Port, ClientPara.IsUseTLS, ClientPara.CallingAE, ClientPara.CalledAE);
                // Reached only after the blocking base send returns without throwing.
                state = OperationState.Completed;
            }
            catch (Exception e)
            {
                myLogger.Error(e.Message);
                state = OperationState.Error;
            }
        }
        /// <summary>
        /// Returns null if a check fails or SendAsync throws at once. Otherwise it returns the task
        /// as an IAsyncResult that the caller can wait on.
        /// </summary>
        public IAsyncResult BeginSend()
        {
            // Uses the pattern instead of TryParse, so a null IPAddr throws here, outside the try.
            if (!Regex.IsMatch(ClientPara.IPAddr, ipAddrPattern))
            {
                myLogger.Error("The IP Address is illegal!");
                return null; 
            }
            if (ClientPara.Port <= 0)
            {
                myLogger.Error("The port number is illegal!");
                return null; 
            }
            if (string.IsNullOrWhiteSpace(ClientPara.CallingAE) || string.IsNullOrWhiteSpace(ClientPara.CalledAE))
            {
                myLogger.Error("The AE Title (CallingAE or CalledAE) is illegal!");
                return null; 
            }
            try
            {
                // Exceptions raised later inside the returned task are not caught here.
                return SendAsync(ClientPara.IPAddr, ClientPara.Port, ClientPara.IsUseTLS, ClientPara.CallingAE, ClientPara.CalledAE);
            }
            catch (Exception e)
            {
                myLogger.Error(e.Message);
                return null; 
            }
        }




    }
}
