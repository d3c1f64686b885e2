using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using ENET3_Manage;
using GLOBALS;
using Xunit;

namespace I_Safe_Config.Tests
{
    /// <summary>
    /// What the tests of the unit's jobs share: a Form1 loaded as the program loads it, the
    /// stand-in unit on the unit end of a socat pair, and the receive part of the form's
    /// CommunicationTimer tick.
    /// </summary>
    public abstract class Unit_Window : IDisposable
    {
        private protected Form1 Form;
        private protected Pty_Pair Pair;
        private protected Process Unit;

        private protected object Call(string Name, params object[] Args)
        {
            return typeof(Form1).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).Single(Method => (Method.Name == Name) && (Method.GetParameters().Length == Args.Length)).Invoke(Form, Args);
        }

        private protected T Field<T>(string Name)
        {
            return (T)typeof(Form1).GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        private protected void Load_Form()
        {
            Form = new Form1();
            Call("OnLoad", null, EventArgs.Empty);
        }

        /// <summary>
        /// Starts the stand-in on the pair's unit end and waits for its first line.
        /// </summary>
        private protected void Start_Unit(string Unit_Arguments)
        {
            Pair = new Pty_Pair();
            string Exe = Path.Combine(Path.GetDirectoryName(typeof(Unit_Window).Assembly.Location), "../../../../../stubs/Unit_Stand_In/bin/Debug/net48/Unit_Stand_In.exe");
            ManualResetEvent Started = new ManualResetEvent(false);

            Unit = new Process { StartInfo = new ProcessStartInfo("mono", "\"" + Path.GetFullPath(Exe) + "\" " + Pair.Unit_End + " " + Unit_Arguments) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true } };
            Unit.OutputDataReceived += (Sender, Line) => Started.Set();
            Unit.Start();
            Unit.BeginOutputReadLine();
            Assert.True(Started.WaitOne(15000), "the stand-in did not start");
        }

        /// <summary>
        /// The receive part of each CommunicationTimer tick, until a handler gives a result to
        /// show; null when none comes within the time.
        /// </summary>
        private protected Process_Message_Result Next_Result()
        {
            Enet3_Manager Enet3 = Field<Enet3_Manager>("ENET3");
            DateTime Deadline = DateTime.Now.AddSeconds(10);

            while (DateTime.Now < Deadline)
            {
                if (Enet3.Read_Data_From_Comm(Field<SerialPort>("PortConection")))
                {
                    Process_Message_Result Result = (Process_Message_Result)Call("Process_Recieved_Message", Enet3.Incoming_Data_Buffer);
                    Enet3.Do_Init();
                    if (Result.Message_Result != (byte)Process_Message_Result_Type.Nothing_To_Do)
                    {
                        return Result;
                    }
                }
                else
                {
                    Thread.Sleep(5);
                }
            }
            return null;
        }

        public virtual void Dispose()
        {
            if (Unit != null)
            {
                if (!Unit.HasExited)
                {
                    Unit.Kill();
                }
                Unit.WaitForExit(5000);
                Unit.Dispose();
            }
            if (Form != null)
            {
                if (Field<SerialPort>("PortConection").IsOpen)
                {
                    Field<SerialPort>("PortConection").Close();
                }
                Form.Dispose();
            }
            if (Pair != null)
            {
                Pair.Dispose();
            }
        }
    }
}
