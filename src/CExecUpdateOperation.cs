/*
 * Talks to a device over UDP port 0xF74. Each request carries an 8-byte header whose bytes 6–7
 * hold a big-endian request id, and each reply is matched on that id and on a reply code.
 * write_reg, write_Mem, read_reg and read_Mem move single 32-bit registers and memory blocks, and
 * forceIP broadcasts an address assignment to a MAC. write_flash_mem and read_flash_mem build on
 * these calls: they set an address register, then write or read 512-byte blocks through a window
 * at 0x8ffff800. The text-line routines write and check register lists split by ASCIIToString.
 * Every call blocks its thread with polls and sleeps, and the flash routines keep the form alive
 * with Application.DoEvents.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SelraTia
{
    public class CExecUpdateOperation
    {
        /// <summary>
        /// Static, so one counter is shared by all instances and all methods. Every sending method
        /// advances it once per request, whether or not a reply came.
        /// </summary>
        public static UInt16 m_reqid = 0;
        /// <summary>
        /// Image offset where write_flash_mem starts. The block index there is measured from it,
        /// and this class only reads it.
        /// </summary>
        public static uint nowLocation = 0x00;

        // 強制IP
        // レスポンス 0:有 それ以外:無
        // エラーの場合0xFFFF

        public UInt16 forceIP(string nicIP, byte[] mac, UInt32 address, UInt32 netmask, UInt32 gateway)
        {
            // Stays 0xFFFF when no matching reply arrives within the loop.
            UInt16 result = 0xFFFF;

            byte[] uintnum;

            // 送信メッセージ定義
            // xid機能
            uintnum = BitConverter.GetBytes(m_reqid);
            // Reversing on a little-endian host puts the id high byte first, so uintnum[0] goes to
            // header byte 6.
            if (BitConverter.IsLittleEndian == true)
            {
                Array.Reverse(uintnum);
            }

            // Bytes 4–5 give 0x0038 = 56 payload bytes. That matches the payload built below when
            // mac has 6 bytes: 2 + 6 + 12 + 4 + 12 + 4 + 12 + 4 = 56.
            byte[] header = new byte[] { 0x42, 0x11, 0x00, 0x04, 0x00, 0x38, 0x00, 0x00 };
            header[6] = uintnum[0];
            header[7] = uintnum[1];

            // Unlike the request id these values are not reversed, so they go out in host byte
            // order, low byte first on a little-endian host.
            byte[] ip = BitConverter.GetBytes(address);
            byte[] mask = BitConverter.GetBytes(netmask);
            byte[] gate = BitConverter.GetBytes(gateway);

            byte[] reserve0 = new byte[2];

            // Twelve zero bytes, reused as padding before each of ip, mask and gate.
            byte[] reserve1 = new byte[12];

            byte[] send = header.Concat(reserve0).Concat(mac).Concat(reserve1).Concat(ip)
                .Concat(reserve1).Concat(mask).Concat(reserve1).Concat(gate).ToArray();
            byte[] receiveBuff = new byte[8];

            Socket ss = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Binding to the chosen adapter's address with port 0 makes the broadcast go from that
            // address, and the system picks the local port.
            IPEndPoint localEP = new IPEndPoint(IPAddress.Parse(nicIP), 0);
            ss.Bind(localEP);

            IPEndPoint broadcastEP = new IPEndPoint(IPAddress.Broadcast, 0x0f74);
            EndPoint endEp = broadcastEP;

            ss.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);

            ss.SendTo(send, broadcastEP);

            // From here Poll does the waiting, and ReceiveFrom only runs once at least 8 bytes are
            // queued.
            ss.Blocking = false;

            // Up to 10 rounds of a 100 µs poll plus a 1 ms sleep, about 10 ms or more.
            for (int loopcnt = 0; loopcnt < 10; loopcnt++)
            {
                if (ss.Poll(100, SelectMode.SelectRead) == true && ss.Available >= 8)
                {
                    ss.ReceiveFrom(receiveBuff, 0, 8, SocketFlags.None, ref endEp);
                    // The reply is accepted only when bytes 2–5 are 00 05 00 00 and bytes 6–7 echo
                    // this request's id. Other datagrams are read and dropped.
                    if (receiveBuff[2] == 0x00 && receiveBuff[3] == 0x05 && receiveBuff[4] == 0x00 && receiveBuff[5] == 0x00 &&
                        receiveBuff[6] == header[6] && receiveBuff[7] == header[7])
                    {

                        // The first two reply bytes, high byte first, become the result. For
                        // example, 00 00 gives 0.
                        uintnum = receiveBuff.Take(2).ToArray();
                        Array.Reverse(uintnum);
                        result = BitConverter.ToUInt16(uintnum, 0);
                        break;
                    }
                }
                Thread.Sleep(1);
            }

            // Advancing the id even after a timeout means a late reply to this request cannot
            // match the next one.
            m_reqid++;
            // This method owns its socket and closes it; the other senders use the caller's socket
            // and leave it open.
            ss.Close();
            return result;
        }

        // レジスタシングルWrite
        // レスポンス 0:有 それ以外:無
        // エラーの場合0xFFFF

        public UInt16 write_reg(Socket udpSocket, string ipaddress, UInt32 address, UInt32 data, EndPoint ep)
        {
            UInt16 result = 0xFFFF;

            byte[] uintnum;
            byte[] receiveBuff = new Byte[12];

            uintnum = BitConverter.GetBytes(m_reqid);
            if (BitConverter.IsLittleEndian == true)
            {
                System.Array.Reverse(uintnum);
            }

            // 送信メッセージ定義
            byte[] header = new byte[] { 0x42, 0x01, 0x00, 0x82, 0x00, 0x08, 0x00, 0x00 };
            // Bytes 4–5 already say 0x0008, for the 4-byte address plus the 4-byte data that
            // follow.
            header[6] = uintnum[0];
            header[7] = uintnum[1];

            // ターゲットのアドレスとレジスタデータを送信データにくっつける
            uintnum = BitConverter.GetBytes(address);
            if (BitConverter.IsLittleEndian == true)
            {
                Array.Reverse(uintnum);
            }

            byte[] send = header.Concat(uintnum).ToArray();

            uintnum = BitConverter.GetBytes(data);
            if (BitConverter.IsLittleEndian == true)
            {
                Array.Reverse(uintnum);
            }
            send = send.Concat(uintnum).ToArray();

            // レスポンス待ち
            udpSocket.SendTo(send, new IPEndPoint(IPAddress.Parse(ipaddress), 0xF74));
            // Up to 30 rounds of a 100 µs poll plus a 1 ms sleep, so about 30 ms or more.
            for (int loopcnt = 0; loopcnt < 30; loopcnt++)
            {
                if (udpSocket.Poll(100, SelectMode.SelectRead) == true)
                {
                    // When fewer than 12 bytes are queued, continue skips the sleep, so that round
                    // uses up one try without waiting 1 ms.
                    if (udpSocket.Available < 12)
                    {
                        continue;
                    }

                    // レスポンスがあったときだけ受ける
                    udpSocket.ReceiveFrom(receiveBuff, 12, SocketFlags.None, ref ep);

                    // The reply code 0x83, length 4 and the echoed id must all match. Reply bytes
                    // 8–11 are received but not used.
                    if ((receiveBuff[2] == 0x00) && (receiveBuff[3] == 0x83) && (receiveBuff[4] == 0x00) && (receiveBuff[5] == 0x04) &&
                        (receiveBuff[6] == send[6]) && (receiveBuff[7] == send[7]))
                    {
                        uintnum = receiveBuff.Take(2).ToArray();
                        if (BitConverter.IsLittleEndian == true)
                        {
                            Array.Reverse(uintnum);
                        }
                        result = BitConverter.ToUInt16(uintnum, 0);
                        break;
                    }
                }
                Thread.Sleep(1);
            }

            // The id advances even on timeout, as in forceIP.
            m_reqid++;
            return result;
        }

        // メモリWrite
        // レスポンス 0:有 それ以外:無
        // エラーの場合0xFFFF
        public UInt16 write_Mem(Socket udpSocket, string ipaddress, UInt32 address, byte[] data, EndPoint ep, UInt16 length)
        {
            UInt16 result = 0xFFFF;

            byte[] uintnum;
            byte[] receiveBuff = new Byte[12];

            uintnum = BitConverter.GetBytes(m_reqid);
            if (BitConverter.IsLittleEndian == true)
            {
                System.Array.Reverse(uintnum);
            }

            // 送信メッセージ定義
            byte[] header = new byte[] { 0x42, 0x01, 0x00, 0x86, 0x00, 0x00, 0x00, 0x00 };
            // The length field is 4 + length, high byte first on a little-endian host. For length
            // 512 it is 516 = 0x0204, giving bytes 02 04.
            header[4] = BitConverter.GetBytes(4 + length)[1];
            header[5] = BitConverter.GetBytes(4 + length)[0];
            header[6] = uintnum[0];
            header[7] = uintnum[1];

            // ターゲットのアドレスとレジスタデータを送信データにくっつける
            uintnum = BitConverter.GetBytes(address);
            if (BitConverter.IsLittleEndian == true)
            {
                Array.Reverse(uintnum);
            }

            // The whole data array is sent after the address while the header reports length, so
            // callers pass length equal to data.Length. write_flash_mem passes 512 with 512-byte
            // arrays.
            byte[] send = header.Concat(uintnum).Concat(data).ToArray();

            udpSocket.SendTo(send, new IPEndPoint(IPAddress.Parse(ipaddress), 0xF74));

            // レスポンス待ち
            for (int loopcnt = 0; loopcnt < 30; loopcnt++)
            {
                if (udpSocket.Poll(100, SelectMode.SelectRead) == true)
                {
                    if (udpSocket.Available < 12)
                    {
                        continue;
                    }

                    // レスポンスがあったときだけ受ける
                    udpSocket.ReceiveFrom(receiveBuff, 12, SocketFlags.None, ref ep);

                    // Accepted only with reply code 0x87, length 4 and this request's id.
                    if ((receiveBuff[2] == 0x00) && (receiveBuff[3] == 0x87) && (receiveBuff[4] == 0x00) && (receiveBuff[5] == 0x04) &&
                        (receiveBuff[6] == header[6]) && (receiveBuff[7] == header[7]))
                    {
                        uintnum = receiveBuff.Take(2).ToArray();
                        if (BitConverter.IsLittleEndian == true)
                        {
                            Array.Reverse(uintnum);
                        }
                        result = BitConverter.ToUInt16(uintnum, 0);
                        break;
                    }

                }
                Thread.Sleep(1);
            }

            m_reqid++;
            return result;
        }

        // レジスタシングルRead
        // レスポンス 0:有 それ以外:無
        // エラーの場合0xFFFF
        // dataはリレンス渡し

        public UInt16 read_reg(Socket udpSocket, string ipaddress, uint address, ref uint data, EndPoint ep)
        {
            byte[] uintnum;
            UInt16 result = 0xFFFF;

            byte[] receiveBuff = new Byte[12];

            uintnum = BitConverter.GetBytes(m_reqid);
            if (BitConverter.IsLittleEndian == true)
            {
                System.Array.Reverse(uintnum);
            }

            // 送信メッセージ定義
            byte[] header = new byte[] { 0x42, 0x01, 0x00, 0x80, 0x00, 0x04, 0x00, 0x00 };
            header[6] = uintnum[0];
            header[7] = uintnum[1];

            // コマンド＋ターゲットのアドレスを送信データにくっつける
            uintnum = BitConverter.GetBytes(address);
            if (BitConverter.IsLittleEndian == true)
            {
                Array.Reverse(uintnum);
            }

            byte[] send = header.Concat(uintnum).ToArray();

            udpSocket.SendTo(send, new IPEndPoint(IPAddress.Parse(ipaddress), 0xF74));

            // レスポンス待ち
            for (int loopcnt = 0; loopcnt < 20; loopcnt++)
            {
                // Up to 20 rounds of a 100 µs poll plus a 1 ms sleep, about 20 ms or more.
                if ((udpSocket.Poll(100, SelectMode.SelectRead) == true) && (udpSocket.Available >= 12))
                {
                    // レスポンスがあったときだけ受ける
                    udpSocket.ReceiveFrom(receiveBuff, 12, SocketFlags.None, ref ep);

                    // Accepted only with reply code 0x81, length 4 and this request's id.
                    if ((receiveBuff[2] == 0x00) && (receiveBuff[3] == 0x81) && (receiveBuff[4] == 0x00) && (receiveBuff[5] == 0x04) &&
                        (receiveBuff[6] == header[6]) && (receiveBuff[7] == header[7]))
                    {
                        uintnum = receiveBuff.Take(2).ToArray();
                        if (BitConverter.IsLittleEndian == true)
                        {
                            Array.Reverse(uintnum);
                        }
                        result = BitConverter.ToUInt16(uintnum, 0);
                        break;
                    }
                }
                Thread.Sleep(1);
            }
            // data is set only on success, from reply bytes 8–11 read big-endian. For example, 12
            // 34 56 78 gives 0x12345678. On timeout the caller's value is left unchanged.
            if (result == 0)
            {
                uintnum = receiveBuff.Skip(8).Take(4).ToArray();
                if (BitConverter.IsLittleEndian == true)
                {
                    Array.Reverse(uintnum);
                }
                data = BitConverter.ToUInt32(uintnum, 0);
            }


            m_reqid++;
            return result;
        }

        // メモリRead
        // レスポンス 0:有 それ以外:無
        // エラーの場合0xFFFF
        // dataはリレンス渡し

        public UInt16 read_Mem(Socket udpSocket, string ipaddress, uint address, byte[] data, EndPoint ep, UInt16 uiCount)
        {
            // Becomes 0 as soon as one usable datagram is copied.
            UInt16 result = 0xFFFF;// 返却値
            bool rcvFlg = false; // 受信完了

            // Large enough for a 512-byte read reply, which is 524 bytes with its 12-byte header.
            Byte[] receiveBuff = new Byte[1000];// 受信バッファ


            // The 16-byte request is laid out as: bytes 0–3 fixed, 4–5 length 0x0008, 6–7 id, 8–11
            // address, 12–13 zero, 14–15 uiCount.
            byte[] sendData = new byte[16];
            UInt16 commandType = 0x0008;
            byte[] addData = BitConverter.GetBytes(commandType);
            Array.Reverse(addData);
            Array.Copy(addData, 0, sendData, 4, 2);

            addData = new byte[] { 0X42, 0X01, 0X00, 0X84 };
            Array.Copy(addData, 0, sendData, 0, 4);

            addData = BitConverter.GetBytes(m_reqid);
            Array.Reverse(addData);
            Array.Copy(addData, 0, sendData, 6, 2);
            // Unlike the other senders, the id advances before sending, and replies here are not
            // matched against it.
            m_reqid++;

            addData = BitConverter.GetBytes(address);
            Array.Reverse(addData);
            Array.Copy(addData, 0, sendData, 8, 4);

            addData = BitConverter.GetBytes(uiCount);
            Array.Reverse(addData);
            Array.Copy(addData, 0, sendData, 12 + 2, 2);

            int buffCtr = 0;

            udpSocket.SendTo(sendData, new IPEndPoint(IPAddress.Parse(ipaddress), 0xF74));
            // ReceiveFrom blocks according to the socket's own timeout settings. A TimedOut error
            // keeps 0xFFFF, other socket errors are caught and ignored, and the loop runs up to
            // 3000 times.
            for (int loopcnt = 0; loopcnt < 3000; loopcnt++)
            {
                try
                {
                    int size = udpSocket.ReceiveFrom(receiveBuff, ref ep);
                    // Any datagram of at least 12 bytes whose payload fits the space left in data
                    // is accepted. Its bytes after the 12-byte header are appended at buffCtr, and
                    // neither the reply code nor the id is checked.
                    if (size >= 12 && size - 12 <= data.Length - buffCtr)
                    {
                        Buffer.BlockCopy(receiveBuff, 12, data, buffCtr, size - 12);
                        buffCtr += (size - 12);

                        // The first accepted datagram ends the loop, so one reply must carry all
                        // the requested bytes. For example, a 524-byte datagram fills 512 bytes,
                        // and a shorter one leaves the rest of data as it was.
                        rcvFlg = true;
                        result = 0;
                    }

                }
                catch (SocketException e)
                {
                    if (e.SocketErrorCode == SocketError.TimedOut)
                    {
                        result = 0xFFFF;
                    }
                }


                if (rcvFlg == true)
                {
                    break;
                }

                Thread.Sleep(1);
            }

            return result;
        }

        // 静的領域更新
        public ushort write_flash_mem(Socket sock, string strIPAddress, byte[] resModuleData, EndPoint endEPoint, UInt32 offset, ToolStripStatusLabel label, ToolStripProgressBar bar)
        {
            // An empty image, or nowLocation at or past its end, returns 0 with nothing written.
            UInt16 result = 0;

            // The bar runs over image bytes; bar.Value is set to each block's offset in the image.
            bar.Maximum = resModuleData.Length;
            // Reused for every full block. The last partial block gets a fresh 0xFF-filled array
            // instead.
            byte[] Data = new byte[0x200];
            // Block index counted from nowLocation, so each block's flash address is offset + i *
            // 0x200. With nowLocation 0 and offset 0x300000, block i = 3 goes to 0x300600.
            uint i = 0;
            // Region rewrites after a block did not read back equal. The 21st stops the write.
            int verify_cnt = 0;

            // リソースデータサイズ分ループ
            for (UInt32 uiAddr = nowLocation; uiAddr < resModuleData.Length; uiAddr += 0x200)
            {
                // Lets the form repaint and handle input during the long loop, which runs on the
                // UI thread.
                Application.DoEvents();
                // The label shows the flash address of the current block in hex.
                string offsetAddr = string.Format("{0:X}", offset + uiAddr);
                label.Text = offsetAddr;
                bar.Value = (int)uiAddr;

                // 64KBテーブル用
                // 書き込みアドレスの計算とFF書き込み
                if ((offset + uiAddr) % 0x10000 == 0)
                {
                    write_reg(sock, strIPAddress, 0xA0000004, offset + uiAddr, endEPoint);
                    write_reg(sock, strIPAddress, 0xA0000008, 1, endEPoint);

                    Thread.Sleep(2000);
                }
                // Fewer than 512 bytes remain. For example, with a 0x10100-byte image at uiAddr
                // 0x10000, 0x100 bytes are copied and the other 0x100 stay 0xFF.
                if (resModuleData.Length - uiAddr < 0x200)
                {
                    int result_cnt = 0;

                    // Each try sets 0xA0000000 to the block's flash address, then writes 512 bytes
                    // to the window. After 21 failed tries result_cnt is 21, and the break below
                    // ends the whole image write, returning write_Mem's last non-zero result.
                    do
                    {
                        Data = Enumerable.Repeat((byte)0xFF, 512).ToArray<byte>();

                        Array.Copy(resModuleData, uiAddr, Data, 0, resModuleData.Length - uiAddr);

                        write_reg(sock, strIPAddress, 0xA0000000, offset + i * 0x200, endEPoint);

                        result = write_Mem(sock, strIPAddress, 0x8ffff800, Data, endEPoint, 512);

                        if (result == 0)
                        {
                            break;

                        }

                        ++result_cnt;
                    }
                    while (result_cnt <= 20);



                    if (result_cnt > 20)
                    {
                        break;
                    }

                    // The read-back uses the same block address and window as the write, so
                    // readData can be compared with Data byte for byte.
                    write_reg(sock, strIPAddress, 0xA0000000, offset + i * 0x200, endEPoint);
                    byte[] readData = new byte[0x200];

                    result = read_Mem(sock, strIPAddress, 0x8ffff800, readData, endEPoint, 512);


                    // A read that gets no reply counts as a mismatch.
                    bool equalData = result == 0 && readData.SequenceEqual(Data);
                    if (equalData == false)
                    {
                        // On a mismatch the whole 64 KB region is rewritten, up to 20 times per
                        // image; then the write stops with 0xFFFF. uiAddr and i go back to the
                        // region's start in the image. Subtracting 0x200 cancels the loop's
                        // increment, so the loop lands on the region start and repeats the region
                        // setup. With offset 0x300000, a bad block at flash address 0x310400
                        // resumes at 0x310000.
                        if (++verify_cnt > 20)
                        {
                            result = 0xFFFF;
                            break;
                        }
                        uiAddr = ((offset + uiAddr) & 0xFFFF0000) - offset - 0x200;
                        // Recomputed so that, after the loop increment, offset + i * 0x200 is the
                        // region start. With offset 0x300000 and a bad block at uiAddr 0x10400,
                        // uiAddr becomes 0xFE00, and with nowLocation 0, i becomes 0x80, which
                        // gives 0x310000.
                        i = (uiAddr + 0x200 - nowLocation) / 0x200;
                        continue;
                    }
                }

                else
                {
                    // A full 512-byte block: the same write, retry and verify steps as the last
                    // block, with Data reused.
                    int result_cnt = 0;

                    do
                    {

                        Array.Copy(resModuleData, uiAddr, Data, 0, 0x200);

                        write_reg(sock, strIPAddress, 0xA0000000, offset + i * 0x200, endEPoint);

                        result = write_Mem(sock, strIPAddress, 0x8ffff800, Data, endEPoint, 512);

                        if (result == 0)
                        {
                            break;

                        }
                        ++result_cnt;

                    }
                    while (result_cnt <= 20);


                    if (result_cnt > 20)
                    {
                        break;
                    }

                    write_reg(sock, strIPAddress, 0xA0000000, offset + i * 0x200, endEPoint);
                    byte[] readData = new byte[0x200];

                    result = read_Mem(sock, strIPAddress, 0x8ffff800, readData, endEPoint, 512);

                    bool equalData = result == 0 && readData.SequenceEqual(Data);
                    if (equalData == false)
                    {
                        if (++verify_cnt > 20)
                        {
                            result = 0xFFFF;
                            break;
                        }
                        uiAddr = ((offset + uiAddr) & 0xFFFF0000) - offset - 0x200;
                        i = (uiAddr + 0x200 - nowLocation) / 0x200;
                        continue;
                    }

                }

                // Reached only after a block reads back equal, because the retry path sets i
                // itself and skips this line.
                i++;
            }
            // 0 when every block verified. Otherwise it is write_Mem's last failure code, or
            // 0xFFFF after too many read-back mismatches.
            return result;

        }

        public void read_flash_mem(Socket sock, string strIPAddress, ref byte[] resModuleData, EndPoint endEPoint, UInt32 offset, ToolStripStatusLabel label, ToolStripProgressBar bar)
        {
            // Sets 0xA0000000 once to offset, then reads 512-byte chunks from 0x8ffff800 into
            // resModuleData in order. A read that gets no reply sets resModuleData to null, which
            // compares unequal to any image.
            bar.Maximum = resModuleData.Length;
            //フォームアドレスセット
            write_reg(sock, strIPAddress, 0xA0000000, offset, endEPoint);

            // One 512-byte buffer is reused for every read.
            byte[] buff = new byte[0x200];
            for (int uiAddr = 0; uiAddr < resModuleData.Length; uiAddr += 0x200)
            {
                bar.Value = uiAddr;
                // Unlike write_flash_mem, the label shows the position within the image, without
                // offset.
                string offsetAddr = string.Format("{0:X}", uiAddr);
                label.Text = offsetAddr;
                Application.DoEvents();
                //最終ブロックチェック

                if (resModuleData.Length - uiAddr < 0x200)
                {
                    // The last read is rounded up to a multiple of 4. For example, 254 remaining
                    // bytes gives 254 - 2 + 4 = 256, and only the 254 image bytes are copied out.
                    ushort rest = (ushort)(resModuleData.Length - uiAddr);

                    //最終ブロック用Read
                    if (((resModuleData.Length - uiAddr) % 4) != 0)
                    {
                        rest = (ushort)(resModuleData.Length - uiAddr - ((resModuleData.Length - uiAddr) % 4) + 4);
                    }

                    if (read_Mem(sock, strIPAddress, 0x8ffff800, buff, endEPoint, rest) != 0)
                    {
                        resModuleData = null;
                        break;
                    }
                    Array.Copy(buff, 0, resModuleData, uiAddr, resModuleData.Length - uiAddr);
                    break;
                }
                //通常受信
                if (read_Mem(sock, strIPAddress, 0x8ffff800, buff, endEPoint, 0x200) != 0)
                {
                    resModuleData = null;
                    break;
                }

                Array.Copy(buff, 0, resModuleData, uiAddr, buff.Length);

            }
        }

        public string[] ASCIIToString(byte[] sourceData)//把数据转换成字符串的形式，每一条语句用分行代码分开
        {
            // Bytes are decoded one at a time as ASCII. ASCIIEncoding turns bytes above 0x7F into
            // '?'.
            string conv = "";

            for (int i = 0; i < sourceData.Length; i++)
            {
                ASCIIEncoding enc = new ASCIIEncoding();
                byte[] byteData = new byte[1] { sourceData[i] };
                conv += enc.GetString(byteData);
            }
            // CR becomes a space rather than being removed, so CRLF lines keep a trailing space,
            // except the last line: trailing white space and line ends are trimmed first.
            string conv1 = conv.Replace('\r', ' ');
            conv1 = conv1.TrimEnd();
            // Lines are split on LF only. Empty input gives a single empty line, which the
            // register routines skip because it starts with neither ';', '3' nor '8'.
            string[] strData = conv1.Split('\n');
            return strData;
        }

        public UInt16 write_reg_to_ISC(Socket sock, string strIPAddress, string[] strData, EndPoint endEPoint, ToolStripStatusLabel label, ToolStripProgressBar bar) //把数据存入到网关中
        {
            // Each line is split on single spaces: field 0 is a hex address and field 1 is hex
            // data. Lines starting with ';' are comments, and lines starting with another
            // character, including an empty or space-led field 0, are skipped. A missing or empty
            // data field makes the parse or index throw.
            bar.Value = 0;

            for (int i = 0; i < strData.Length; i++)
            {
                string[] strPart = strData[i].Split(' ');
                label.Text = strPart[0];

                if (String.Compare(strPart[0], 0, ";", 0, 1, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    //コメント
                }
                else if (String.Compare(strPart[0], 0, "3", 0, 1, StringComparison.OrdinalIgnoreCase) == 0)
                {//packetレジスタ
                    // Lines starting with '3' are written directly, without the 64 KB step.
                    UInt32 uiAddr = Convert.ToUInt32(strPart[0], 16);
                    UInt32 uiData = Convert.ToUInt32(strPart[1], 16);
                    write_reg(sock, strIPAddress, uiAddr, uiData, endEPoint);
                }
                else if (String.Compare(strPart[0], 0, "8", 0, 1, StringComparison.OrdinalIgnoreCase) == 0)
                {//ISCレジスタ
                    UInt32 uiAddr = Convert.ToUInt32(strPart[0], 16);
                    UInt32 uiData = Convert.ToUInt32(strPart[1], 16);
                    // At a 64 KB boundary the low 24 bits go to 0xA0000004; for example,
                    // 0x80010000 gives 0x010000. 0xA0000008 and the 2 s wait follow only when that
                    // write got reply 0.
                    if (uiAddr % 0x10000 == 0)
                    {
                        UInt16 result = write_reg(sock, strIPAddress, 0xA0000004, uiAddr & 0xFFFFFF, endEPoint);
                        if (result == 0)
                        {
                            write_reg(sock, strIPAddress, 0xA0000008, 1, endEPoint);
                            Thread.Sleep(2000);
                        }
                    }
                    write_reg(sock, strIPAddress, uiAddr, uiData, endEPoint);
                }
            }
            // Returns 0 whenever it finishes; the results of write_reg are not passed back.
            return 0;
        }

        public bool IsEqualOfReadResAndWriteRes(byte[] writeResourceData, byte[] readResourceData)
        {
            // read_flash_mem leaves null after a failed read, and that case lands here as false.
            if (writeResourceData == null || readResourceData == null)
            {
                return (false);
            }
            else if (writeResourceData.Length != readResourceData.Length)
            {
                return (false);
            }

            for (int i = 0; i < writeResourceData.Length; i++)
            {
                // Runs once per byte so the form stays responsive while large images are compared.
                Application.DoEvents();
                if (writeResourceData[i] != readResourceData[i])
                {
                    return (false);
                }
            }
            return (true);
        }

        public bool read_Verify_ISC(Socket sock, string strIPAddress, string[] strData, EndPoint endEPoint, string[] strErrMessage, ToolStripStatusLabel label, ToolStripProgressBar bar)
        {
            // strErrMessage needs a free slot for every mismatched line, or indexing it throws.
            // Every line is checked, and the result is false if any one fails.
            bar.Value = 0;
            bool bRetAll = true;
            int iResultCnt = 0;
            for (int i = 0; i < strData.Length; i++)
            {
                Application.DoEvents();
                string[] strPart = strData[i].Split(' ');
                label.Text = strPart[0];

                if (String.Compare(strPart[0], 0, ";", 0, 1, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    //コメント
                    continue;
                }
                else if (String.Compare(strPart[0], 0, "3", 0, 1, StringComparison.OrdinalIgnoreCase) == 0)
                {//packetレジスタ
                    UInt32 uiAddr = Convert.ToUInt32(strPart[0], 16);
                    UInt32 uiData = Convert.ToUInt32(strPart[1], 16);
                    UInt32 uiReadData = 0;
                    UInt16 iResult = read_reg(sock, strIPAddress, uiAddr, ref uiReadData, endEPoint);
                    // A read that gets no reply counts as a mismatch, whatever value is expected.
                    if (iResult != 0 || uiData != uiReadData)
                    {
                        // Expected and read values are compared as numbers, so "0010" matches
                        // 0x10. The message shows the file's own text beside the read value in
                        // lowercase hex without leading zeros, such as "ab".
                        strErrMessage[iResultCnt++] = string.Format("Address: 0x{0}, expected: 0x{1}, read data: 0x{2}\n", strPart[0], strPart[1], Convert.ToString(uiReadData, 16));
                        bRetAll = false;
                    }

                    // エラーでも中断しない｡
                }
                else if (String.Compare(strPart[0], 0, "8", 0, 1, StringComparison.OrdinalIgnoreCase) == 0)
                {//ISCレジスタ
                    UInt32 uiAddr = Convert.ToUInt32(strPart[0], 16);
                    UInt32 uiData = Convert.ToUInt32(strPart[1], 16);
                    UInt32 uiReadData = 0;
                    // Lines starting with '8' are read directly, without the 64 KB setup that
                    // write_reg_to_ISC does before writing them.
                    UInt16 iResult = read_reg(sock, strIPAddress, uiAddr, ref uiReadData, endEPoint);
                    if (iResult != 0 || uiData != uiReadData)
                    {
                        strErrMessage[iResultCnt++] = string.Format("Address: 0x{0}, expected: 0x{1}, read data: 0x{2}\n", strPart[0], strPart[1], Convert.ToString(uiReadData, 16));
                        bRetAll = false;
                    }

                }
            }
            return bRetAll;
        }
    }
}
