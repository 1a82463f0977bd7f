using System;
using System.IO;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Collections.Generic;

namespace BatteryCalibration
{
    public class DevicesStatus : IDisposable
    {
        #region EventDelegate
        /// <summary>
        /// Receives the uint decoded from one event pipe connection.
        /// </summary>
        public delegate void EventDelegate(uint Event);
        #endregion

        #region PipeCmdStruct
        [StructLayout(LayoutKind.Sequential)]
        private struct PipeCmdStruct
        {
            /// <summary>
            /// The enum is int-sized, so the marshalled packet is 8 bytes: 4 for Command, 1 each
            /// for Argument and Data, and 2 bytes of padding.
            /// </summary>
            public PipeCmd Command;
            public byte Argument;
            public byte Data;
        }
        #endregion

        #region EnumPipeCmd
        /// <summary>
        /// Values are the wire codes sent as Command and follow declaration order, from
        /// GetDeviceStatus = 0 to GetChargeCircle = 8; inserting a member shifts every later code.
        /// </summary>
        public enum PipeCmd
        {
            GetDeviceStatus = 0,
            SetDeviceStatus,
            AddEvent,
            RemoveEvent,
            GetBatteryStatus,
            GetBatteryFCC,
            GetBatteryCalibration,
            SetBatteryCalibration,
			GetChargeCircle
        }
        #endregion

        #region EnumDevice
        /// <summary>
        /// Cast to a byte and sent as the Argument of GetDeviceStatus, from DeviceAttachment = 0 to
        /// Lan = 8.
        /// </summary>
        public enum Devices
        {
            DeviceAttachment = 0,
            Wireless,
            Bluetooth,
            GPS,
            WWAN,
            RadioSwitch,
            USBPort,
            FingerPrinter,
            Lan,
            
        }
        #endregion

        /// <summary>
        /// Holds only the most recent instance; serverStreamList holds all of them.
        /// </summary>
        private NamedPipeServerStream pipeServer;
        private string pipeName;
        private event EventDelegate NotifyEvent;
        private uint eventID;
        /// <summary>
        /// Stays null when no handler is given, which UninitialEvent checks for.
        /// </summary>
        List<NamedPipeServerStream> serverStreamList;
        public DevicesStatus(EventDelegate eventHandler)
        {
            InitialEvent(eventHandler);
        }

        private void InitialEvent(EventDelegate eventHandler)
        {
            // With a null handler, nothing is registered and no pipes are made, but
            // SendPipeCommand still works.
            if (eventHandler != null)
            {
                NotifyEvent += eventHandler;
                serverStreamList = new List<NamedPipeServerStream>();
                // The service returns an ID that names this client's event pipe, e.g. 3 gives
                // "R13IEvent3"; a failed call throws, so no pipe is made.
                eventID = SendPipeCommand(PipeCmd.AddEvent, 0, 0);
                pipeName = "R13IEvent" + eventID;
                // create the server instances
                for (int i = 0; i < 12; i++)
                {
                    // MaxAllowedServerInstances lets all twelve instances share one name, and
                    // Asynchronous is needed for BeginWaitForConnection.
                    pipeServer = new NamedPipeServerStream(pipeName, PipeDirection.In,
                        NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
                    try
                    {
                        pipeServer.BeginWaitForConnection(WaitForConnectionCallBack, pipeServer);
                    }
                    catch (Exception ex)
                    {
                    }
                    // The stream is listed even if its wait failed to start, so UninitialEvent
                    // still disposes it.
                    serverStreamList.Add(pipeServer);
                }
            }
        }
        
        /// <summary>
        /// call back for event pipe connection
        /// </summary>
        /// <param name="iar"></param>
        void WaitForConnectionCallBack(IAsyncResult iar)
        {
            try
            {
                // End waiting for the connection
                NamedPipeServerStream pipeServer = (NamedPipeServerStream)iar.AsyncState;
                // Once UninitialEvent has disposed this stream, this call throws and control goes
                // to the catch, where a null NotifyEvent prevents a replacement.
                pipeServer.EndWaitForConnection(iar);

                byte[] message = new byte[4];
                pipeServer.Read(message, 0, message.Length);
                // A single Read of four bytes, decoded in the machine's byte order.
                uint value = BitConverter.ToUInt32(message, 0);
                // Copying to a local keeps the check and the call on the same delegate even if
                // UninitialEvent clears the field in between.
                EventDelegate handler = NotifyEvent;
                if (handler != null)
                {
                    handler(value);
                }
                // The closed instance is removed before its replacement is added, so the list
                // holds only live streams.
                lock (serverStreamList) serverStreamList.Remove(pipeServer);
                pipeServer.Close();

                pipeServer = new NamedPipeServerStream(pipeName, PipeDirection.In,
                                NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
                pipeServer.BeginWaitForConnection(WaitForConnectionCallBack, pipeServer);
                lock (serverStreamList) serverStreamList.Add(pipeServer);
            }
            catch (Exception ex)
            {
                // The failed instance is closed and, unless UninitialEvent has begun, replaced, so
                // the listener count stays at twelve.
                NamedPipeServerStream failed = (NamedPipeServerStream)iar.AsyncState;
                failed.Dispose();
                lock (serverStreamList)
                {
                    if (NotifyEvent != null && serverStreamList.Remove(failed))
                    {
                        NamedPipeServerStream listener = new NamedPipeServerStream(pipeName, PipeDirection.In,
                                        NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
                        try
                        {
                            listener.BeginWaitForConnection(WaitForConnectionCallBack, listener);
                        }
                        catch (Exception e)
                        {
                        }
                        serverStreamList.Add(listener);
                    }
                }
            }
        }

        /// <summary>
        /// Clearing NotifyEvent first is what stops the catch path in WaitForConnectionCallBack
        /// from creating new listeners while the streams are disposed.
        /// </summary>
        public void UninitialEvent()
        {
            NotifyEvent = null;
            try
            {
                SendPipeCommand(PipeCmd.RemoveEvent, (byte)eventID, 0);
            }
            catch (IOException)
            {
                // With the service gone there is nothing to unregister; the pipes are closed all the same.
            }
            if (serverStreamList == null)
                return;
            lock (serverStreamList)
            {
                foreach (NamedPipeServerStream pipeServer in serverStreamList)
                {
                    pipeServer.Dispose();
                }
            }

        }

        /// <summary>
        /// send pipe command
        /// </summary>
        /// <param name="pipecmd"></param>
        /// <param name="argu"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public uint SendPipeCommand(PipeCmd pipecmd, byte argu, byte data)
        {
            
            // Any failure, including a connect timeout, is thrown as an IOException, so it is never
            // taken for a genuine 0 reply.
            try
            {
                PipeCmdStruct packet = new PipeCmdStruct();
                packet.Command = pipecmd;
                packet.Argument = argu;
                packet.Data = data;

                // Gives 8 for this struct, so 8 bytes are sent and up to 8 read back.
                int iSize = Marshal.SizeOf(packet);// struct size 
                byte[] cmdBytes = new byte[iSize];// buffer 
                IntPtr pStruct = Marshal.AllocHGlobal(iSize);//分配内存 
                Marshal.StructureToPtr(packet, pStruct, true);//结构体到内部结构 
                Marshal.Copy(pStruct, cmdBytes, 0, iSize);//内部结构到byte 
                Marshal.FreeHGlobal(pStruct);//释放内存

                // Open the named pipe
                using (NamedPipeClientStream pipeClient =
                    new NamedPipeClientStream(".", "R13ICommand", PipeDirection.InOut, PipeOptions.None,
                        TokenImpersonationLevel.Impersonation))
                {
                    // The timeout is 5 milliseconds; a TimeoutException ends up wrapped as an
                    // IOException below.
                    pipeClient.Connect(5);
                    pipeClient.Write(cmdBytes, 0, iSize);
                    // The reply is read into the command buffer, overwriting it.
                    pipeClient.Read(cmdBytes, 0, iSize);
                    pipeClient.Close();
                }
                return BitConverter.ToUInt32(cmdBytes, 0);
            }
            catch (Exception ex)
            {
                // The inner exception is kept, and the message gets the pipe name as a prefix.
                throw new IOException("R13ICommand: " + ex.Message, ex);
            }
        }
        
       /// <summary>
        /// get devices attached information
       /// </summary>
       /// <returns></returns>
        public uint GetDevicesAttached()
        {
            return SendPipeCommand(PipeCmd.GetDeviceStatus, 0, 0);
        }

        /// <summary>
        /// get one device state enable or disable
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool GetDeviceState(Devices device)
        {
            uint devicestate = SendPipeCommand(PipeCmd.GetDeviceStatus, (byte)device, 0);
            // Any nonzero reply counts as enabled.
            return Convert.ToBoolean(devicestate);
        }

        /// <summary>
        /// set device  enable or disable
        /// </summary>
        /// <param name="device"></param>
        /// <param name="bEnable"></param>
        public void SetDeviceState(byte device, bool bEnable)
        {
            // Data is 1 to enable and 0 to disable. The device is a raw byte here rather than a
            // Devices value.
            SendPipeCommand(PipeCmd.SetDeviceStatus, device, Convert.ToByte(bEnable));
        }

        /// <summary>
        /// Sends RemoveEvent and closes the event pipes; a service that cannot be reached does not
        /// make this throw.
        /// </summary>
        public void Dispose()
        {
            this.UninitialEvent();
        }
    }
}
