/*
 * Static helpers that send or receive one buffer over TCP or UDP with a bounded wait. Each starts
 * an asynchronous operation, waits on its handle for 500 ms (1 s for a UDP receive) and reports
 * the outcome as a bool. When a TCP operation or a UDP receive times out, it is left running, and
 * a thread-pool wait completes it later and discards its result. The whole socketData array is
 * what gets sent or filled.
 */
using System;

using System.Windows.Forms; 
using System.Net.Sockets;
using System.Net;
using System.Threading ;

namespace ValneFen
{
   public class  YBCommSocket
    {
        public static IPAddress localIp = IPAddress.Any;

        public static bool SendUrgentData(TcpClient client, byte[] socketData, int socketDataLen, string s_err, int AttempNum)
        {
            NetworkStream v_network_stream = client.GetStream();
            bool bResult = false;
            IAsyncResult IResult = null;

            while (AttempNum > 0)
            {
                // Only one write is attempted, because both branches return. An AttempNum of 0 or
                // less skips the loop and returns false.
                IResult = v_network_stream.BeginWrite(socketData, 0, socketData.Length, null, null);

                if (!IResult.AsyncWaitHandle.WaitOne(500))
                {
                    IAsyncResult pending = IResult;
                    // The timed-out write is finished later on a thread-pool thread, with any
                    // error discarded, so the caller does not wait for it. The data may still go
                    // out after false has been returned.
                    ThreadPool.RegisterWaitForSingleObject(pending.AsyncWaitHandle, (state, timedOut) => { try { v_network_stream.EndWrite(pending); } catch (Exception) { } }, null, Timeout.Infinite, true);
                    bResult = false;
                    s_err = " Timed out !";
                    return bResult;
                }
                else
                {
                    bResult = true;
                    return bResult;
                }
            }

            if (!bResult)
            {
                return false;
            }


            return bResult;

        }


        /// <summary>
        /// A read that returns data within 500 ms counts as success. The count is the number of
        /// bytes read. DoEvents keeps the UI responsive.
        /// </summary>
        public static bool RecvUrgentData(TcpClient client,byte[] socketData, int socketDataLen, string s_err, int AttempNum)
        {
            NetworkStream v_network_stream = client.GetStream() ;
            IAsyncResult IResult = null;
            int count = 0;

            int nAttemp = AttempNum;
            while (nAttemp > 0)
            {
                // The read asks for the whole socketData array. A read that ends with 0 bytes,
                // which is how a closed connection shows, uses up an attempt and loops, while a
                // timeout returns at once.
                IResult = v_network_stream.BeginRead(socketData, 0, socketData.Length, null, null);


                if (!IResult.AsyncWaitHandle.WaitOne(500))
                {
                    IAsyncResult pending = IResult;
                    ThreadPool.RegisterWaitForSingleObject(pending.AsyncWaitHandle, (state, timedOut) => { try { v_network_stream.EndRead(pending); } catch (Exception) { } }, null, Timeout.Infinite, true);
                    Application.DoEvents();
                    Thread.Sleep(50);
                    return false;
                }

                Application.DoEvents();


                count = v_network_stream.EndRead(IResult);

                if (count > 0)
                {
                    return true;
                }

                --nAttemp ;
            }

            return false;

        }


        public static bool UDPSendUrgentData(UdpClient client1, byte[] socketData, int socketDataLen, string s_err, int AttempNum)
        {

            IAsyncResult IResult = null;

            while (AttempNum > 0)
            {
                // Each pass sends the datagram again, so AttempNum 3 sends it three times when
                // every send finishes in time. A send still pending after 500 ms is waited on by
                // EndSend before false is returned.
                IResult = client1.BeginSend(socketData, socketData.Length, null, null);

                if (!IResult.AsyncWaitHandle.WaitOne(500))
                {
                    client1.EndSend(IResult);
                    return false;
                }

                --AttempNum;
            }

            return true;

        }


        /// <summary>
        /// Waits up to 1 s per datagram. num is set to the length of the received datagram, which
        /// is copied into socketData; an empty datagram triggers another attempt.
        /// </summary>
        public static bool UDPRecvUrgentData(UdpClient client1, ref int num, ref IPEndPoint ep, ref EndPoint epSender, byte[] socketData, int socketDataLen, string s_err, int AttempNum)
        {

            IAsyncResult IResult = null;
            int count = 0;

            while (AttempNum > 0)
            {
                IResult = client1.BeginReceive(null, null);

                if (!IResult.AsyncWaitHandle.WaitOne(1000))
                {
                    IAsyncResult pending = IResult;
                    ThreadPool.RegisterWaitForSingleObject(pending.AsyncWaitHandle, (state, timedOut) => { try { IPEndPoint remote = null; client1.EndReceive(pending, ref remote); } catch (Exception) { } }, null, Timeout.Infinite, true);
                    return false;
                }

                // ep is overwritten with the sender's address. The copy is cut to the length of
                // socketData, while num keeps the full datagram length, so a 1500-byte datagram
                // arriving in a 1024-byte array copies 1024 bytes and sets num to 1500.
                var receivebuffer = client1.EndReceive(IResult, ref ep);

                count = receivebuffer.Length;
                num = count;
                epSender = ep;
                Array.Copy(receivebuffer, socketData, Math.Min(receivebuffer.Length, socketData.Length));

                if (count > 0)
                {
                    return true;
                }

                --AttempNum;
            }

            return false;


        }

    }
}
