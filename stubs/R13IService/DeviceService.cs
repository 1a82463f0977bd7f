// Stand-in for the tablet's device service, not the service itself. It serves the command pipe
// R13ICommand (an 8-byte command in, an 8-byte reply whose first 4 bytes are the answer) and
// sends events to the pipe R13IEvent<id> of each client that registered. Device states and
// battery capacities live in memory, set from its command line: device<N>=1 or device<N>=0
// attaches Devices value N enabled or disabled, battery<N>=<mAh> gives battery N its
// full-charge capacity. A line "event <code>" on its standard input sends that event code to
// every registered client.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading;

namespace R13IService
{
    public class DeviceService
    {
        private uint attached;
        private readonly Dictionary<byte, bool> enabled = new Dictionary<byte, bool>();
        private readonly Dictionary<byte, uint> batteryFCC = new Dictionary<byte, uint>();
        private readonly List<uint> clients = new List<uint>();
        private uint lastClient;
        private volatile bool running;
        private Thread thread;

        public DeviceService(string[] args)
        {
            foreach (string arg in args)
            {
                string[] nameValue = arg.Split('=');
                if (nameValue[0].StartsWith("device"))
                {
                    byte device = byte.Parse(nameValue[0].Substring(6));
                    attached |= 1u << device;
                    enabled[device] = nameValue[1] == "1";
                }
                else
                    batteryFCC[byte.Parse(nameValue[0].Substring(7))] = uint.Parse(nameValue[1]);
            }
        }

        public static void Main(string[] args)
        {
            DeviceService service = new DeviceService(args);
            service.Start();
            Console.WriteLine("Serving R13ICommand; type \"event <code>\" to send an event.");
            string line;
            while ((line = Console.ReadLine()) != null)
                if (line.StartsWith("event "))
                    service.SendEvent(uint.Parse(line.Substring(6)));
            // With its input closed it goes on serving until it is ended.
            service.thread.Join();
        }

        public void Start()
        {
            running = true;
            // The pipe is there when Start returns.
            NamedPipeServerStream pipe = NewCommandPipe();
            thread = new Thread(() => Serve(pipe));
            thread.Start();
        }

        public void Stop()
        {
            running = false;
            using (NamedPipeClientStream wake = new NamedPipeClientStream(".", "R13ICommand", PipeDirection.InOut))
                wake.Connect(1000);
            thread.Join();
        }

        public void SendEvent(uint code)
        {
            uint[] ids;
            lock (clients)
                ids = clients.ToArray();
            foreach (uint id in ids)
            {
                try
                {
                    using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", "R13IEvent" + id, PipeDirection.Out))
                    {
                        pipe.Connect(1000);
                        pipe.Write(BitConverter.GetBytes(code), 0, 4);
                    }
                }
                catch (Exception e) when (e is IOException || e is TimeoutException)
                {
                    Console.WriteLine("R13IEvent{0}: {1}", id, e.Message);
                }
            }
        }

        private static NamedPipeServerStream NewCommandPipe()
        {
            return new NamedPipeServerStream("R13ICommand", PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte);
        }

        private void Serve(NamedPipeServerStream pipe)
        {
            while (true)
            {
                pipe.WaitForConnection();
                // The next instance is made before this one closes, so a client always finds the pipe.
                NamedPipeServerStream next = NewCommandPipe();
                try
                {
                    if (!running)
                    {
                        next.Dispose();
                        return;
                    }
                    byte[] packet = new byte[8];
                    pipe.Read(packet, 0, packet.Length);
                    byte[] reply = new byte[8];
                    BitConverter.GetBytes(Answer(BitConverter.ToInt32(packet, 0), packet[4], packet[5])).CopyTo(reply, 0);
                    pipe.Write(reply, 0, reply.Length);
                }
                catch (IOException e)
                {
                    Console.WriteLine("R13ICommand: " + e.Message);
                }
                finally
                {
                    pipe.Dispose();
                }
                pipe = next;
            }
        }

        private uint Answer(int command, byte argument, byte data)
        {
            lock (clients)
            {
                bool state;
                uint capacity;
                switch (command)
                {
                    case 0: // GetDeviceStatus: 0 asks for the attached devices, any other value for one device
                        if (argument == 0)
                            return attached;
                        return enabled.TryGetValue(argument, out state) && state ? 1u : 0u;
                    case 1: // SetDeviceStatus
                        enabled[argument] = data == 1;
                        break;
                    case 2: // AddEvent
                        clients.Add(++lastClient);
                        return lastClient;
                    case 3: // RemoveEvent: only the low byte of the id is sent
                        clients.RemoveAll(id => (byte)id == argument);
                        break;
                    case 5: // GetBatteryFCC: Data is the battery number
                        return batteryFCC.TryGetValue(data, out capacity) ? capacity : 0;
                }
                return 0;
            }
        }
    }
}
