/*
 * Sends one command string to the amplifier and collects its reply text, over either a serial port
 * or a TCP socket; every command helper in the library goes through one of these two routines.
 * Both block the caller, polling in 10 ms steps first for the start of a reply and then until
 * bytes stop coming, and both return whatever arrived, which can be empty.
 */
using System;
using System.Net.Sockets;
using System.Text;

namespace usbLan
{
    class Global1
    {
        public static string sendOrderUSB(System.IO.Ports.SerialPort usbPort, string sendStr)
        {
            string devStr;
            usbPort.Write(sendStr);
            int NowCount = 0;
            int PrevCount = 0;
            int timeoutcount = 0;
            byte[] Buffer = new byte[512];
            try
            {
                //Í¬²½µÈ´ý»ØÓ¦
                for (int i = 0; i < 150; i++)
                {
                    // Up to 150 polls of 10 ms, about 1.5 s, wait for the first reply byte.
                    NowCount = usbPort.BytesToRead;
                    if (NowCount > 0) break;
                    System.Threading.Thread.Sleep(10);
                }
                //Í¬²½½ÓÊÕ»ØÓ¦
                for (int i = 0; i < 150; i++)
                {
                    // Arriving data resets timeoutcount, so six empty polls in a row end the read.
                    // The buffer grows to hold a reply longer than 512 bytes.
                    int bytecount = usbPort.BytesToRead;
                    if (PrevCount + bytecount > Buffer.Length) Array.Resize(ref Buffer, PrevCount + bytecount);
                    usbPort.Read(Buffer, PrevCount, bytecount);
                    if (bytecount == 0)
                    {
                        timeoutcount++;
                        System.Threading.Thread.Sleep(10);
                        if (timeoutcount > 5)
                            break;
                    }
                    else
                    {
                        PrevCount += bytecount;
                        timeoutcount = 0;
                    }
                }
                // Only the bytes read are decoded, so no NUL padding follows the reply.
                devStr = Encoding.UTF8.GetString(Buffer, 0, PrevCount).TrimEnd('\n');
            }
            catch
            {
                devStr = Encoding.UTF8.GetString(Buffer, 0, PrevCount).TrimEnd('\n');
            }
            return devStr;
        }
        public static string sendOrderTCP(Socket tcpConnect, string sendStr)
        {
            string devStr = "";

            //·¢ËÍ±¨ÎÄ
            tcpConnect.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 100);
            // A failed send is swallowed, and the reply wait below still runs.
            try
            {
                tcpConnect.Send(Encoding.UTF8.GetBytes(sendStr));
            }
            catch
            {
                System.Threading.Thread.Sleep(10);
            }
            //½ÓÊÕ»ØÓ¦
            tcpConnect.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 100);
            int loopcount = 0;
            //Í¬²½µÈ´ý»ØÓ¦
            for (int i = 0; i < 100; i++)
            {
                // Up to 100 polls of 10 ms, about 1 s, wait for the first bytes.
                if (tcpConnect.Available > 0)
                    break;
                System.Threading.Thread.Sleep(10);
            }

            //Í¬²½½ÓÊÕ»ØÓ¦
            for (int i = 0; i < 50; i++)
            {
                // A fresh zeroed buffer on each pass lets TrimEnd('\0') drop its unused tail. With
                // the 100 ms receive timeout set above, two failed receives in a row end the read,
                // and each success resets that count.
                byte[] Buffer = new byte[1024];
                try
                {
                    tcpConnect.Receive(Buffer);
                    devStr += Encoding.UTF8.GetString(Buffer).TrimEnd('\0');
                    loopcount = 0;
                }
                catch
                {
                    loopcount++;
                    if (loopcount >= 2)
                        break;
                }
            }
            return devStr;
        }
    }
}
