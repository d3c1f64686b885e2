using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace I_Safe_Config.Tests
{
    /// <summary>
    /// Two linked pseudo-terminals made by socat: the program's SerialPort opens Program_End, the
    /// test plays the unit on Unit_End. Mono's SerialPort.Open needs the pty ioctl shim preloaded
    /// (LD_PRELOAD) on kernels that answer TIOCMGET on a pty with ENOTTY.
    /// </summary>
    class Pty_Pair : IDisposable
    {
        public readonly string Program_End;
        public readonly string Unit_End;

        private Process Socat;
        private FileStream Unit_Reader;
        private FileStream Unit_Writer;
        private Task<int> Pending_Read;
        private byte[] Read_Buffer = new byte[4096];
        private List<byte> Received = new List<byte>();

        public Pty_Pair()
        {
            string Base_Name = "/tmp/pty_" + Guid.NewGuid().ToString("N").Substring(0, 12);

            Program_End = Base_Name + "_a";
            Unit_End = Base_Name + "_b";
            Socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Program_End + " pty,raw,echo=0,link=" + Unit_End) { UseShellExecute = false });

            DateTime Deadline = DateTime.Now.AddSeconds(5);
            while (!File.Exists(Program_End) || !File.Exists(Unit_End))
            {
                if (DateTime.Now > Deadline)
                {
                    Dispose();
                    throw new TimeoutException("socat made no pty pair");
                }
                Thread.Sleep(10);
            }

            // Separate streams: Mono's FileStream rewrites its read-ahead bytes when a write
            // follows a read on the same stream.
            Unit_Reader = new FileStream(Unit_End, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            Unit_Writer = new FileStream(Unit_End, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
        }

        /// <summary>
        /// Writes the bytes to the unit end, so the program's port receives them.
        /// </summary>
        public void Write_To_Unit_End(byte[] Data)
        {
            Unit_Writer.Write(Data, 0, Data.Length);
            Unit_Writer.Flush();
        }

        /// <summary>
        /// The next Count bytes the program wrote, or fewer when Timeout_Ms passes first. Bytes
        /// beyond Count are kept for the next call.
        /// </summary>
        public byte[] Read_From_Unit_End(int Count, int Timeout_Ms)
        {
            DateTime Deadline = DateTime.Now.AddMilliseconds(Timeout_Ms);

            while (Received.Count < Count)
            {
                if (Pending_Read == null)
                {
                    Pending_Read = Task.Run(() => Unit_Reader.Read(Read_Buffer, 0, Read_Buffer.Length));
                }

                int Time_Left = (int)(Deadline - DateTime.Now).TotalMilliseconds;
                if ((Time_Left <= 0) || !Pending_Read.Wait(Time_Left))
                {
                    break;
                }

                for (int Index = 0; Index < Pending_Read.Result; Index++)
                {
                    Received.Add(Read_Buffer[Index]);
                }
                Pending_Read = null;
            }

            int Taken = Math.Min(Count, Received.Count);
            byte[] Result = Received.GetRange(0, Taken).ToArray();
            Received.RemoveRange(0, Taken);
            return Result;
        }

        public void Dispose()
        {
            if (!Socat.HasExited)
            {
                Socat.Kill();
                Socat.WaitForExit();
            }
            Socat.Dispose();

            foreach (IDisposable Stream in new IDisposable[] { Unit_Reader, Unit_Writer })
            {
                try
                {
                    if (Stream != null)
                    {
                        Stream.Dispose();
                    }
                }
                catch (IOException)
                {
                }
            }

            File.Delete(Program_End);
            File.Delete(Unit_End);
        }
    }
}
