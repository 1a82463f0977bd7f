/*
 * Talks to a local service over named pipes. Each device query or change packs a command, an
 * argument byte and a data byte into a marshaled struct, sends it over a fresh connection to
 * "R13ICommand", and reads the first four reply bytes as a UInt32. Given a handler, the
 * constructor registers with the service through AddEvent and starts twelve listening instances on
 * an inbound pipe named from the returned id. Each connection delivers a 4-byte event code to the
 * handler, and the instance is then closed and replaced. UninitialEvent, also reached through
 * Dispose, clears the handler, unregisters and disposes the listeners, while listLock guards the
 * list that callback threads share with it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Management;
using System.Security.Cryptography;
using System.Security.Principal;
using System.IO.Pipes;
using R13IScreenBox.Properties;


using System.Collections.Generic;

namespace R13IScreenBox
{
    class DevicesStatus : IDisposable
    {

        #region 私有成员
        /// <summary>
        /// Holds only the last instance created in InitialEvent; the callback works on the instance
        /// passed as its AsyncState, through a local of the same name.
        /// </summary>
        private NamedPipeServerStream pipeServer;
        private string pipeName;
        private EventDelegate notifyEventHandler;
        private UInt32 eventID;
        /// <summary>
        /// Listening instances that UninitialEvent disposes; callbacks change it under listLock,
        /// and it stays null when no handler was given and is set to null by UninitialEvent.
        /// </summary>
        private List<NamedPipeServerStream> serverStreamList;
        private readonly object listLock = new object();
        #endregion

        #region 公共成员
        /// <summary>
        /// Each value is cast to a byte and sent as the command's Argument.
        /// </summary>
        public enum Devices : int
        {
            DeviceAttachment = 0,
            Wireless = 1,
            Bluetooth = 2,
            GPS = 3,
            WWAN = 4,
            RadioSwitch = 5,
            USBPort = 6,
            FingerPrinter = 7,
            Lan = 8,
        }

        public delegate void EventDelegate(UInt32 Event);

        public enum PipeCmd : int
        {
            GetDeviceStatus,
            SetDeviceStatus,
            AddEvent,
            RemoveEvent
        }
        #endregion

        #region 私有结构
        /// <summary>
        /// With the default sequential layout this marshals to 8 bytes: 4 for the int-based enum,
        /// one each for Argument and Data, padded to 4-byte alignment.
        /// </summary>
        private struct PipeCmdStruct
        {
            public PipeCmd Command;
            public byte Argument;
            public byte Data;
        }

        #endregion

        #region 事件
        private event EventDelegate NotifyEvent
        {
            // Compare-and-swap loop: if another thread changed the field between the read and the
            // exchange, it retries with the newer delegate, so concurrent adds or removes are not
            // lost.
            add
            {

                EventDelegate current = notifyEventHandler;
                EventDelegate original;
                do
                {
                    original = current;
                    current = System.Threading.Interlocked.CompareExchange<EventDelegate>(ref notifyEventHandler, (EventDelegate)Delegate.Combine(original, value), original);
                }
                while (current != original);

            }
            remove
            {

                EventDelegate current = notifyEventHandler;
                EventDelegate original;
                do
                {
                    original = current;
                    current = System.Threading.Interlocked.CompareExchange<EventDelegate>(ref notifyEventHandler, (EventDelegate)Delegate.Remove(original, value), original);
                }
                while (current != original);
            }
        }
        #endregion

        #region 构造函数
        public DevicesStatus(EventDelegate eventHandler)
        {
            InitialEvent(eventHandler);
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// With a null handler nothing is registered, no pipes are created and serverStreamList
        /// remains null.
        /// </summary>
        private void InitialEvent(EventDelegate eventHandler)
        {
            if (eventHandler != null)
            {
                this.NotifyEvent += eventHandler;
                serverStreamList = new List<NamedPipeServerStream>();
                // The service's reply is the id that names this client's event pipe; if the
                // service cannot be reached, the IOException from SendPipeCommand leaves the
                // constructor.
                eventID = SendPipeCommand(PipeCmd.AddEvent, 0, 0);
                pipeName = "R13IEvent" + eventID.ToString();
                // All twelve instances share one name; -1 means no fixed limit on server
                // instances, and each instance serves one client connection.
                for (int i = 0; i < 12; i++)
                {
                    pipeServer = new NamedPipeServerStream(pipeName, PipeDirection.In, -1, PipeTransmissionMode.Byte,PipeOptions.Asynchronous);
                    try
                    {
                        // A failed wait is ignored, but the instance is still listed so that
                        // UninitialEvent disposes it.
                        pipeServer.BeginWaitForConnection(new AsyncCallback(WaitForConnectionCallBack), pipeServer);
                    }
                    catch (Exception ex)
                    { 
                        
                    }
                    serverStreamList.Add(pipeServer);
                }
                
            }
        }
       
        /// <summary>
        /// Runs on a thread-pool thread for each completed or aborted wait; Read is called once, so
        /// any of the four bytes not received stay zero.
        /// </summary>
        private void WaitForConnectionCallBack(IAsyncResult iar)
        {
            try
            {
                // Get the pipe 
                NamedPipeServerStream pipeServer = (NamedPipeServerStream)iar.AsyncState;
              
                // End waiting for the connection
                pipeServer.EndWaitForConnection(iar);
                byte[] buffer = new byte[4];
                
                // Read the incoming message   
                
                pipeServer.Read(buffer, 0, buffer.Length);
                // Convert byte buffer to event code 

                UInt32 eventCode = BitConverter.ToUInt32(buffer, 0);

                // The delegate is copied to a local first, so clearing the field in UninitialEvent
                // between the null test and the call cannot cause a null invocation.
                EventDelegate handler = notifyEventHandler;
                if (handler != null)
                {
                    handler(eventCode);
                }
                // The instance has served its one connection, so it is swapped for a new listening
                // instance to keep the number of listeners unchanged.
                lock (listLock) serverStreamList.Remove(pipeServer);
                pipeServer.Close();
 
                
                pipeServer = new NamedPipeServerStream(pipeName, PipeDirection.In, -1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);

                pipeServer.BeginWaitForConnection(new AsyncCallback(WaitForConnectionCallBack), pipeServer);
                lock (listLock) serverStreamList.Add(pipeServer);
                
            }

            catch (Exception e)
            {
                // The failed instance is closed and, unless UninitialEvent has begun, replaced, so
                // the listener count stays at twelve.
                NamedPipeServerStream failed = (NamedPipeServerStream)iar.AsyncState;
                // Disposing a listener in UninitialEvent ends its pending wait here with an
                // exception. Remove returning false also stops a second replacement when the
                // success path already removed the instance.
                failed.Dispose();
                lock (listLock)
                {
                    if (notifyEventHandler != null && serverStreamList.Remove(failed))
                    {
                        NamedPipeServerStream listener = new NamedPipeServerStream(pipeName, PipeDirection.In, -1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
                        try
                        {
                            listener.BeginWaitForConnection(new AsyncCallback(WaitForConnectionCallBack), listener);
                        }
                        catch (Exception ex)
                        {
                        }
                        serverStreamList.Add(listener);
                    }
                }
            }
        }
        
        /// <summary>
        /// The handler is cleared first so that callbacks fired by the disposals below neither call
        /// it nor create replacements.
        /// </summary>
        public void UninitialEvent()
        {
            notifyEventHandler = null;
            try
            {
                // The id goes to the service as the single Argument byte.
                SendPipeCommand(PipeCmd.RemoveEvent,(byte)eventID,0);
            }
            catch (IOException)
            {
                // With the service gone there is nothing to unregister; the pipes are closed all the same.
            }
            try
            {
                lock (listLock)
                {
                    foreach (NamedPipeServerStream pipestream in serverStreamList)
                    {
                        pipestream.Dispose();
                    }
                }

            }
            catch (Exception e)
            {
               // Stores the exception text in the testA setting.
               Settings.Default.testA = e.ToString();
               
            }
            serverStreamList = null;

        }
       

       
        
        /// <summary>
        /// 发送管道命令
        /// </summary>
        /// <param name="pipecmd">命令</param>
        /// <param name="argu">参数</param>
        /// <param name="data">数据</param>
        /// <returns>返回32位整数</returns>
        private UInt32 SendPipeCommand(PipeCmd pipecmd,byte argu,byte data)
        {

            PipeCmdStruct cmdStruct;
            cmdStruct = new PipeCmdStruct();
            cmdStruct.Command = pipecmd;
            cmdStruct.Argument = argu;
            cmdStruct.Data = data;
            // The struct is copied to unmanaged memory and back into cmdBytes, giving its
            // marshaled byte layout.
            int len = Marshal.SizeOf(cmdStruct);
            byte[] cmdBytes = new byte[len];
            IntPtr pStruct = Marshal.AllocHGlobal(len);
            Marshal.StructureToPtr(cmdStruct, pStruct, true);
            Marshal.Copy(pStruct, cmdBytes, 0, len);
            Marshal.FreeHGlobal(pStruct);
            try
            {
                // Every command opens a new connection to the "R13ICommand" pipe and allows only 5
                // ms to connect. Any failure is thrown as an IOException, so it is never taken for
                // a real zero reply.
                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", "R13ICommand", PipeDirection.InOut, PipeOptions.None, TokenImpersonationLevel.Impersonation))
                {
                    pipe.Connect(5);
                    pipe.Write(cmdBytes, 0, len);
                    // The reply overwrites the request buffer; only its first four bytes become
                    // the result.
                    pipe.Read(cmdBytes, 0, len);
                    pipe.Close();
                }
                return BitConverter.ToUInt32(cmdBytes, 0);
            }
            catch (Exception ex)
            {
                throw new IOException("R13ICommand: " + ex.Message, ex);
            }
        }
        
        
        #endregion

        #region 公共方法
        /// <summary>
        /// Argument 0 equals Devices.DeviceAttachment, and the raw reply is returned unchanged.
        /// </summary>
        public UInt32 GetDevicesAttached()
        {
            return SendPipeCommand(PipeCmd.GetDeviceStatus, 0, 0);
        }

        public Boolean GetDeviceState(Devices device)
        {

            UInt32 value = SendPipeCommand(PipeCmd.GetDeviceStatus, (byte)device, 0);

            // Any nonzero reply means enabled; a failed call throws.
            return Convert.ToBoolean(value);
        }

        public void SetDeviceState(Devices device, Boolean bEnable)
        {
            // Convert.ToByte sends true as 1 and false as 0 in the Data byte; the reply is
            // discarded.
            SendPipeCommand(PipeCmd.SetDeviceStatus, (byte)device, Convert.ToByte(bEnable));
        }
        #endregion

        #region 实现Idisposable
        /// <summary>
        /// Disposing only tears down the event pipes, because command connections are opened and
        /// closed per call.
        /// </summary>
        public void Dispose()
        {
            this.UninitialEvent();
        }
        #endregion
    }
}
