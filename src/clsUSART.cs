using System;
using System.IO.Ports;
using System.Threading;

namespace NordaLia
{
    public class clsUSART
    {
        private SerialPort port = new SerialPort();
        private Thread rx_thread;

        public clsUSART()
        {

        }

        public bool Open(string port_name, int baud_rate)
        {
            try
            {
                port.Close();
                if (rx_thread != null)
                    rx_thread.Join(200);   //let the old rx thread leave its Read (100 ms timeout) before a new port can take its handle
                port = new SerialPort(port_name, baud_rate);
                port.ReadTimeout = 100;
                // The 100 ms read timeout lets RxThread return from Read regularly and notice that
                // its port has closed.
                port.Open();

                rx_thread = new Thread(RxThread);
                // A background thread does not keep the process alive after the form exits.
                rx_thread.IsBackground = true;
                // The port is passed in, so each thread reads only its own port even after Open
                // replaces the field.
                rx_thread.Start(port);
                return true;
            }
            catch (Exception err)
            {
                Program.this_form.LogError(err);
                return false;
            }
        }

        //Mono has no DataReceived event: read the bytes here and run them through the packet state machine
        private void RxThread(object open_port)
        {
            SerialPort rx_port = (SerialPort)open_port;
            byte[] buffer = new byte[clsPacket.USART_RX_DATA_BYTES];
            // One parser per thread keeps its state across reads, so a packet split over several
            // reads is still assembled.
            clsPacket rx_packet = new clsPacket();

            while (rx_port.IsOpen)
            {
                try
                {
                    int count = rx_port.Read(buffer, 0, buffer.Length);
                    for (int i = 0; i < count; i++)
                    {
                        rx_packet.RunPktRxStateMachine(buffer[i]);
                    }
                }
                catch (TimeoutException)
                {
                }
                catch (Exception err)
                {
                    // Read fails when another thread closes the port, so an error is logged only
                    // while the port is still open.
                    if (rx_port.IsOpen)
                    {
                        Program.this_form.LogError(err);
                        rx_port.Close();
                    }
                }
            }
        }

        public void SendPacket(clsPacket pkt)
        {
            try
            {
                byte[] pak = pkt.GetU8Pak();
                port.Write(pak, 0, pak.Length);
            }
            catch (Exception err)
            {
                // Write errors are logged and not rethrown; the caller is not told the send
                // failed.
                Program.this_form.LogError(err);
            }
        }
    }
}
