/*
 * Talks to a sensor device over a serial port with a framed binary protocol, and moves its
 * calibration tables between data grids and text or Excel files. ProtocolBIDUT builds each request
 * in a shared send buffer. A frame is 0xAA, a two-byte little-endian total length, a command byte,
 * the payload and a CRC-16 over everything before it. It writes the frame through
 * SerialPortHelper, waits a fixed time, reads the reply and checks it with CheckBytes. CheckBytes
 * feeds the reply one byte at a time into SerialPortHelper.ReadProtocol, whose parser state lives
 * in the helper, and reports the frame length and whether the CRC matched. The port must be opened
 * before any command, and commands must not overlap because they share buffers and parser state.
 */
namespace NordeNo
{
    using System;
    using System.IO.Ports;
    using System.Text;
    using System.Data;
    using System.Threading;
    using System.Windows.Forms;

    using Excel = Microsoft.Office.Interop.Excel;
    using XElement = System.Xml.Linq.XElement;

    /// <summary>
    /// Each public command sends one request frame and returns the checked reply through out
    /// parameters; a reply that fails checking comes back as null or as an empty array, depending
    /// on the method.
    /// </summary>
    public class ProtocolBIDUT
    {
        #region
        #region
        /// <summary>
        /// Built from default settings; Open swaps in a new helper, which also starts with fresh
        /// parser state.
        /// </summary>
        public SerialPortHelper serialPort = new SerialPortHelper(new COMport());
        public COMport setup = new COMport();
        public CRC16 _Crc16 = new CRC16();

        #endregion
        /// <summary>
        /// Methods without a local of the same name store the reply from _Read here; _Read hands
        /// back a new array, so the initial 16024 bytes are used only until the first such read.
        /// </summary>
        byte[] BufferRead = new byte[16024];
        #region
        byte[] MassStatus = new byte[16024];
        /// <summary>
        /// Every command writes its frame into the start of this buffer and sends only LengthPacket
        /// bytes, so bytes past the current frame keep leftovers from earlier frames but are never
        /// sent.
        /// </summary>
        byte[] BufferSend = new byte[16024];
        byte[] MassCheckCRC16 = new byte[16024];
        /// <summary>
        /// With 500 rows a volume frame is 2006 bytes (4 bytes a row) and a relative-value frame is
        /// 1006 bytes (2 bytes a row).
        /// </summary>
        const ushort TABLE_ROWS = 500;
        private byte _address;
        public byte Address { get { return _address; } set { _address = value; } }
        #endregion
        #region // порт связи управления
        public void OpenCOMport()
        {
            this.serialPort.Open();
        }
        /// <summary>
        /// setup is stored before the try, so it holds the new settings even when opening fails; on
        /// failure the method returns false with the exception text in strError.
        /// </summary>
        public bool Open(COMport _setup, out string strError)
        {
            setup = _setup;
            bool SUCCESSFUL = false;
            strError = "";
            try
            {
                this.serialPort = new SerialPortHelper(setup);
                this.serialPort.Open();
                SUCCESSFUL = true;
            }
            catch (Exception e)
            {
                strError = e.Message;
            }
            return SUCCESSFUL;
        }
        public void CloseCOMport()
        {
            this.serialPort.Close();
        }
        #endregion
        #region // команды //0x01, 0x02, 0x03, 0x04, 0x0A, 0x0B, 0x0C, 0x10
        /// Опрос информции о датчике. Версия, серийный номер
        /// 0x01
        public ushort GetInfoSensor(
            byte command,
            int len,
            out byte[] status,
            out bool SuccessfulVerification) // Answer
        {
            byte[] ReadAnswer;
            // Sends a six-byte request with no payload; status receives the reply, which is null
            // when checking failed.
            Commands(len, command, out ReadAnswer, out SuccessfulVerification);
            status = ReadAnswer;
            //---------------
            if (!SuccessfulVerification) return 1;
            else
            {
                // For command 0x01 the result is 0 when reply bytes 3 and 4 are both 1 and bytes 5
                // and 6 are zero, 2 when only bytes 5-6 differ, 3 when byte 3 is 1 but byte 4 is
                // not, and 1 otherwise; any other command returns 0 once the reply is verified.
                if (command == 0x01)
                {
                    if (ReadAnswer == null)
                    {
                        MessageBox.Show("Нет ответа от устройства", "Ошибка",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return 1;
                    }
                    if (ReadAnswer[3] == 1)
                    {
                        if (ReadAnswer[4] == 1)
                        {
                            if ((ReadAnswer[5] == 0x00) && (ReadAnswer[6] == 0x00)) return 0;
                            return 2;
                        }
                        return 3;
                    }
                    else  return 1;
                }
                return 0;
            }
        }
        public void SendFirmwareBlock(
            byte[] Data, ushort Block, uint ArrayLength,
            byte Command,
            int len,
            out byte[] ReadAnswer,
            out bool _SuccessfulVerification)
        {
            byte[] bytes;
            // 520 bytes = 4 header bytes + 2 block-number bytes + 512 data bytes + 2 CRC bytes.
            ushort LengthPacket = 520;

            BufferSend[0] = 0xAA;
            BufferSend[1] = (byte)(LengthPacket);
            BufferSend[2] = (byte)(LengthPacket >> 8);
            BufferSend[3] = Command;
            // BitConverter uses host byte order, so on little-endian hosts the block number goes
            // out low byte first, like the length field.
            bytes = BitConverter.GetBytes(Block);
            BufferSend[4] = bytes[0];
            BufferSend[5] = bytes[1];
            // Block selects the 512-byte slice that starts at Block*512, and positions past
            // ArrayLength are zero-filled; for example, with ArrayLength 1000, block 1 sends
            // source bytes 512..999 followed by 24 zeros.
            for (uint x = 0; x < 512; x++)
            {
                if ((Block * 512 + x) < ArrayLength)
                {
                    BufferSend[6 + x] = Data[Block * 512 + x];
                }
                else BufferSend[6 + x] = 0;
            }
            // The CRC covers bytes 0..517 and is stored low byte first, which is the order
            // ReadProtocol reads it back in.
            BufferSend[518] = (byte)(_Crc16._CRC16(BufferSend, (ushort)(LengthPacket - 2)) & 0xff);
            BufferSend[519] = (byte)(_Crc16._CRC16(BufferSend, (ushort)(LengthPacket - 2)) >> 8);
            // Discarding pending input first keeps stale bytes from an earlier exchange from being
            // parsed as this reply.
            serialPort.FlushInput();
            serialPort.Write(BufferSend, LengthPacket);
            // _Read returns null if nothing has arrived when it is called, so this pause decides
            // whether a reply is seen at all.
            Thread.Sleep(100);
            serialPort._Read(Command, len, out BufferRead);
            int count = CheckBytes(BufferRead, out _SuccessfulVerification);
            // count is 0 when checking failed, which gives an empty array rather than null; on
            // success it is the index of the frame's last byte, so the copy ends just before the
            // high CRC byte.
            ReadAnswer = new byte[count];
            if (BufferRead != null) Array.Copy(BufferRead, ReadAnswer, ReadAnswer.Length);
        } // передачи пакета новой прошивки для загрузчика
        public void SendFirmwareInfo(long FirmwareLength, uint FirmwareCRC32, byte Command, int len, out byte[] ReadAnswer, out bool _SuccessfulVerification)
        {
            // Only the low four bytes of FirmwareLength are put into the frame.
            byte[] bytes = BitConverter.GetBytes(FirmwareLength);
            byte[] bytes2 = BitConverter.GetBytes(FirmwareCRC32);
            // 14 bytes = 4 header bytes + 4 length bytes + 4 CRC-32 bytes + 2 CRC-16 bytes.
            ushort LengthPacket = 14;

            BufferSend[0] = 0xAA;
            BufferSend[1] = (byte)(LengthPacket);
            BufferSend[2] = (byte)(LengthPacket >> 8);
            BufferSend[3] = Command;
            BufferSend[4] = bytes[0];
            BufferSend[5] = bytes[1];
            BufferSend[6] = bytes[2];
            BufferSend[7] = bytes[3];
            BufferSend[8] = bytes2[0];
            BufferSend[9] = bytes2[1];
            BufferSend[10] = bytes2[2];
            BufferSend[11] = bytes2[3];
            BufferSend[12] = (byte)(_Crc16._CRC16(BufferSend, (ushort)(LengthPacket - 2)) & 0xff);
            BufferSend[13] = (byte)(_Crc16._CRC16(BufferSend, (ushort)(LengthPacket - 2)) >> 8);
            serialPort.FlushInput();
            serialPort.Write(BufferSend, LengthPacket);
            Thread.Sleep(1200);
            byte[] BufferRead;
            serialPort._Read(Command, len, out BufferRead);

            int count = CheckBytes(BufferRead, out _SuccessfulVerification);
            if (count == 0)
            {
                ReadAnswer = null;
                _SuccessfulVerification = false;
            }
            else
            {
                // A frame with a valid CRC but a different command byte at offset 3 is treated as
                // a failure.
                if (BufferRead[3] != Command)
                {
                    ReadAnswer = null;
                    _SuccessfulVerification = false;
                }
                else
                {
                    _SuccessfulVerification = true;
                    ReadAnswer = new byte[count];
                    Array.Copy(BufferRead, ReadAnswer, ReadAnswer.Length);
                }

            }
        } //передача информации о новой прошивке
        /// <summary>
        /// Sends the request without reading any reply, then waits 1.5 s so the device has time to
        /// switch; it always returns 1.
        /// </summary>
        public ushort StartBootloader(byte Command)
        {
            StartLoader(Command);
            Thread.Sleep(1500);
            return 1;
        } // запуск загрузчика
        public ushort EraseFirmware(byte Command, int len, out byte[] ReadAnswer, out bool _SuccessfulVerification)
        {
            _SuccessfulVerification = true; // в случае неработоспособности, slave не отвечет и метод вернет неверный результат.
            ushort LengthPacket = 6;

            BufferSend[0] = 0xAA;
            BufferSend[1] = (byte)(LengthPacket);
            BufferSend[2] = (byte)(LengthPacket >> 8);
            BufferSend[3] = Command;
            BufferSend[4] = (byte)(_Crc16._CRC16(BufferSend, (ushort)(LengthPacket - 2)) & 0xff);
            BufferSend[5] = (byte)(_Crc16._CRC16(BufferSend, (ushort)(LengthPacket - 2)) >> 8);
            serialPort.FlushInput();
            serialPort.Write(BufferSend, LengthPacket);
            // Erasing gets a 2 s wait before the reply is read.
            Thread.Sleep(2000);
            byte[] BufferRead;
            serialPort._Read(Command, len, out BufferRead);
            int count = CheckBytes(BufferRead, out _SuccessfulVerification);
            if (count == 0)
            {
                ReadAnswer = null;
                _SuccessfulVerification = false;
                return 1;
            }
            else
            {
                if (BufferRead[3] != Command)
                {
                    ReadAnswer = null;
                    _SuccessfulVerification = false;
                    return 1;
                }
                else
                {
                    _SuccessfulVerification = true;
                    ReadAnswer = new byte[count];
                    Array.Copy(BufferRead, ReadAnswer, ReadAnswer.Length);
                    // The result is 0 when reply byte 3 is 0x02 and bytes 4 and 5 are both 1, and
                    // 2 when byte 3 is 0x02 but byte 4 is not 1; everything else gives 1. Since
                    // byte 3 has already been checked to equal Command, 0 and 2 can only occur
                    // when Command is 0x02.
                    if (ReadAnswer[3] == 0x02)
                    {
                        if (ReadAnswer[4] == 1)
                        {
                            if (ReadAnswer[5] == 1)
                            {
                                return 0;
                            }
                        }
                        else return 2;
                    }
                    return 1;
                }
            }
        } //очистка областей прошивок
        public void ReadSettings(byte Command, int len, out byte[] ReadAnswer, out bool SuccessfulVerification)
        {
            Commands(len, Command, out ReadAnswer, out SuccessfulVerification);
        } //считывание настроек датчика
        /// <summary>
        /// Packs the settings into a 17-byte frame. Only the two low bytes of each int value are
        /// sent, so a value outside 16 bits loses its upper part; for example, _Offset 70000 goes
        /// out as 4464.
        /// </summary>
        public void WriteSettings(
            byte Command, out byte[] _Answer2, int Rows, int _Address, int _TypeTable, out bool _SuccessfulVerification,
            uint _LiquidCoefficient, int _Offset, int _LengthDUT, byte SwitchedOffLiquidCoefficient)
        {
            // Discards any unsent outgoing bytes before the new frame is written.
            serialPort.FlushOutput();
            // Size of the buffer for the expected short acknowledgement.
            int len = 7;
            byte[] rows;
            byte address;
            byte typeTable;
            rows = BitConverter.GetBytes(Rows);
            // Convert.ToByte throws OverflowException for values outside 0..255, before anything
            // is sent.
            address = Convert.ToByte(_Address);
            typeTable = Convert.ToByte(_TypeTable);
            //
            byte[] bytesLiquidCoefficient;
            byte[] bytesOffSet;
            byte[] bytesLenghDUT;
            bytesLiquidCoefficient = BitConverter.GetBytes(_LiquidCoefficient);
            bytesOffSet = BitConverter.GetBytes(_Offset);
            bytesLenghDUT = BitConverter.GetBytes(_LengthDUT);
            //
            ushort LengthPacket = 17;
            BufferSend[0] = 0xAA;
            BufferSend[1] = (byte)(LengthPacket);
            BufferSend[2] = (byte)(LengthPacket >> 8);
            BufferSend[3] = Command;
            BufferSend[4] = address;
            BufferSend[5] = typeTable;
            BufferSend[6] = rows[0];
            BufferSend[7] = rows[1];
            //
            BufferSend[8] = bytesLiquidCoefficient[0];
            BufferSend[9] = bytesLiquidCoefficient[1];
            //
            BufferSend[10] = SwitchedOffLiquidCoefficient;
            BufferSend[11] = bytesOffSet[0];
            BufferSend[12] = bytesOffSet[1];
            //
            BufferSend[13] = bytesLenghDUT[0];
            BufferSend[14] = bytesLenghDUT[1];
            //
            BufferSend[15] = (byte)(_Crc16._CRC16(BufferSend, (ushort)(LengthPacket - 2)) & 0xff);
            BufferSend[16] = (byte)(_Crc16._CRC16(BufferSend, (ushort)(LengthPacket - 2)) >> 8);
            serialPort.FlushInput();
            serialPort.Write(BufferSend, LengthPacket);
            Thread.Sleep(1200);
            byte[] BufferRead;
            serialPort._Read(Command, len, out BufferRead);
            int count = CheckBytes(BufferRead, out _SuccessfulVerification);
            if (count == 0)
            {
                _Answer2 = null;
                _SuccessfulVerification = false;
            }
            else
            {
                if (BufferRead[3] != Command)
                {
                    _Answer2 = null;
                    _SuccessfulVerification = false;
                }
                else
                {
                    _SuccessfulVerification = true;
                    _Answer2 = new byte[count];
                    Array.Copy(BufferRead, _Answer2, _Answer2.Length);
                }

            }
        } //запись настроек датчика
        public void ReadVolume(byte Command, out byte[] _Answer2, out bool SuccessfulVerification)
        {
            // 2007 = 4 * TABLE_ROWS + 7, enough room for the full table reply.
            int len = 2007;
            Commands(len, Command, out _Answer2, out SuccessfulVerification);
        } //считывание таблицы объема жидкости
        public void WriteVolume(byte Command, int len, int[] Table, out byte[] _Answer2, out bool _SuccessfulVerification)
        {
            _SuccessfulVerification = true;
            // 4 * 500 + 6 = 2006 bytes, with the CRC at offsets 2004-2005.
            ushort LengthPacket = 4 * TABLE_ROWS + 6;
            BufferSend[0] = 0xAA;
            BufferSend[1] = (byte)(LengthPacket);
            BufferSend[2] = (byte)(LengthPacket >> 8);
            BufferSend[3] = Command;
            // Table must hold at least TABLE_ROWS values or indexing throws; each value goes out
            // as four bytes in BitConverter order.
            for (uint i = 0, k = 0; i < TABLE_ROWS; i++, k = k + 4)
            {
                byte[] twoBytes = BitConverter.GetBytes(Table[i]);
                BufferSend[k + 4] = twoBytes[0];
                BufferSend[k + 5] = twoBytes[1];
                BufferSend[k + 6] = twoBytes[2];
                BufferSend[k + 7] = twoBytes[3];
            }
            BufferSend[2004] = (byte)(_Crc16._CRC16(BufferSend, (ushort)(LengthPacket - 2)) & 0xff);
            BufferSend[2005] = (byte)(_Crc16._CRC16(BufferSend, (ushort)(LengthPacket - 2)) >> 8);
            serialPort.FlushInput();
            serialPort.Write(BufferSend, LengthPacket);
            Thread.Sleep(2200);

            serialPort._Read(Command, len, out BufferRead);
            int count = CheckBytes(BufferRead, out _SuccessfulVerification);
            if (count == 0)
            {
                _Answer2 = null;
                _SuccessfulVerification = false;
            }
            else
            {
                if (BufferRead[3] != Command)
                {
                    _Answer2 = null;
                    _SuccessfulVerification = false;
                }
                else
                {
                    _SuccessfulVerification = true;
                    _Answer2 = new byte[count];
                    Array.Copy(BufferRead, _Answer2, _Answer2.Length);
                }
            }
        } //запись таблицы объема жидкости
        public void ReadRelativeValue(byte Command, int Rows, out byte[] Answer, out bool SuccessfulVerification)
        {
            // The Rows argument is replaced by TABLE_ROWS, so the reply buffer is always 500 * 2 +
            // 7 = 1007 bytes.
            Rows = TABLE_ROWS;
            int len = Rows * 2 + 7;
            Commands(len, Command, out Answer, out SuccessfulVerification);
        } //считывание таблицы относ. значений
        public void WriteRelativeValue(byte Command, int[] Table, out byte[] _Answer2, out bool _SuccessfulVerification)
        {
            _SuccessfulVerification = true;
            int len = 7;
            // 2 * 500 + 6 = 1006 bytes, with the CRC at offsets 1004-1005.
            ushort LengthPacket = 2 * TABLE_ROWS + 6;
            BufferSend[0] = 0xAA;
            BufferSend[1] = (byte)(LengthPacket);
            BufferSend[2] = (byte)(LengthPacket >> 8);
            BufferSend[3] = Command;
            // Zeroing the data area first means a Table shorter than TABLE_ROWS sends zeros for
            // the remaining rows.
            Array.Clear(BufferSend, 4, 2 * TABLE_ROWS);
            // Only the two low bytes of each value are sent, and Table is expected to hold no more
            // than TABLE_ROWS entries.
            for (uint i = 0, k = 0; i < Table.Length; i++, k = k + 2)
            {
                byte[] twoBytes = BitConverter.GetBytes(Table[i]);
                BufferSend[k + 4] = twoBytes[0];
                BufferSend[k + 5] = twoBytes[1];
            }
            BufferSend[1004] = (byte)(_Crc16._CRC16(BufferSend, (ushort)(LengthPacket - 2)) & 0xff);
            BufferSend[1005] = (byte)(_Crc16._CRC16(BufferSend, (ushort)(LengthPacket - 2)) >> 8);
            serialPort.FlushInput();
            serialPort.Write(BufferSend, LengthPacket);
            Thread.Sleep(2200);

            serialPort._Read(Command, len, out BufferRead);
            int count = CheckBytes(BufferRead, out _SuccessfulVerification);
            // As in SendFirmwareBlock, a failed check gives an empty array, and a verified reply
            // gives every byte except the high CRC byte.
            _Answer2 = new byte[count];
            if (BufferRead != null) Array.Copy(BufferRead, _Answer2, _Answer2.Length);
        } //запись таблицы относ. значений
        /// <summary>
        /// Sends one power byte in a 7-byte frame and reads a reply of up to 7 bytes after 100 ms.
        /// </summary>
        public void DebugBIDut(byte Command, byte power, out byte[] _Answer2, out bool _SuccessfulVerification)
        {
            _SuccessfulVerification = true;
            ushort LengthPacket = 0x07;
            int len = LengthPacket;
            BufferSend[0] = 0xAA;
            BufferSend[1] = (byte)(LengthPacket);
            BufferSend[2] = (byte)(LengthPacket >> 8);
            BufferSend[3] = Command;
            BufferSend[4] = power;
            BufferSend[5] = (byte)(_Crc16._CRC16(BufferSend, (ushort)(LengthPacket - 2)) & 0xff);
            BufferSend[6] = (byte)(_Crc16._CRC16(BufferSend, (ushort)(LengthPacket - 2)) >> 8);
            serialPort.FlushInput();
            serialPort.Write(BufferSend, LengthPacket);
            Thread.Sleep(100);
            byte[] BufferRead;
            serialPort._Read(Command, len, out BufferRead);
            // This raw buffer is replaced in every branch below.
            _Answer2 = BufferRead;
            int count = CheckBytes(BufferRead, out _SuccessfulVerification);
            if (count == 0)
            {
                _Answer2 = null;
                _SuccessfulVerification = false;
            }
            else
            {
                if (BufferRead[3] != Command)
                {
                    _Answer2 = null;
                    _SuccessfulVerification = false;
                }
                else
                {
                    _SuccessfulVerification = true;
                    _Answer2 = new byte[count];
                    Array.Copy(BufferRead, _Answer2, _Answer2.Length);
                }
            }
        } // Запись в DUT осциллографом
        /// <summary>
        /// Sends a six-byte request with no payload and reads up to len bytes. Unlike the other
        /// commands it copies count + 1 bytes, which is the whole frame including the high CRC
        /// byte; a 7-byte reply, for example, gives a 7-byte array.
        /// </summary>
        private void Commands(int len, byte Command, out byte[] _Answer2, out bool _SuccessfulVerification)
        {
            _SuccessfulVerification = true; // в случае неработоспособности, slave не отвечет и метод вернет неверный результат.// но мы идем дальше!
            ushort LengthPacket = 6;

            BufferSend[0] = 0xAA;
            BufferSend[1] = (byte)(LengthPacket);
            BufferSend[2] = (byte)(LengthPacket >> 8);
            BufferSend[3] = Command;
            // With no payload, the CRC covers only the four header bytes.
            BufferSend[4] = (byte)(_Crc16._CRC16(BufferSend, (ushort)(LengthPacket - 2)) & 0xff);
            BufferSend[5] = (byte)(_Crc16._CRC16(BufferSend, (ushort)(LengthPacket - 2)) >> 8);
            serialPort.FlushInput();
            serialPort.Write(BufferSend, LengthPacket);
            Thread.Sleep(100);
            serialPort._Read(Command, len, out BufferRead);
            int count = CheckBytes(BufferRead, out _SuccessfulVerification);
            if (count == 0)
            {
                _Answer2 = null;
                _SuccessfulVerification = false;
            }
            else
            {
                if (BufferRead[3] != Command)
                {
                    _Answer2 = null;
                    _SuccessfulVerification = false;
                }
                else
                {
                    _SuccessfulVerification = true;
                    _Answer2 = new byte[count + 1];
                    Array.Copy(BufferRead, _Answer2, _Answer2.Length);
                }
            }
        }
        /// <summary>
        /// Writes the frame and returns at once; no reply is read.
        /// </summary>
        private int StartLoader(byte Command)
        {
            ushort LengthPacket = 6;

            BufferSend[0] = 0xAA;
            BufferSend[1] = (byte)(LengthPacket);
            BufferSend[2] = (byte)(LengthPacket >> 8);
            BufferSend[3] = Command;
            BufferSend[4] = (byte)(_Crc16._CRC16(BufferSend, (ushort)(LengthPacket - 2)) & 0xff);
            BufferSend[5] = (byte)(_Crc16._CRC16(BufferSend, (ushort)(LengthPacket - 2)) >> 8);
            serialPort.FlushInput();
            serialPort.Write(BufferSend, LengthPacket);
            return 1;
        }

        #endregion
        /// Проверка входящих пакетов
        /// в случае любого нарушения протокола обнуляем
        /// массив и возвращаем пользователю ошибку чтения
        private int CheckBytes(byte[] answer, out bool _SuccessfulVerification)
        {
            _SuccessfulVerification = true;
            byte item;
            int Count = 0;
            // A null answer, which is what _Read gives when nothing arrived, throws at
            // answer.Length and is caught, returning 0 with a failed result.
            try
            {
                // ReadProtocol stores each byte back into answer at the position it counts, and it
                // only starts a frame when answer[0] is 0xAA, so a frame is found only if it
                // begins at index 0.
                for (int n = 0; n < answer.Length; n++)
                {
                    item = answer[n];
                    bool SUCCESSFUL;
                    Count = serialPort.ReadProtocol(item, answer, out SUCCESSFUL, Count);
                    if (SUCCESSFUL)
                    {
                        _SuccessfulVerification = SUCCESSFUL;
                        return Count;
                    }
                }
            }
            catch
            {
                _SuccessfulVerification = false;
                Count = 0;
                return Count;
            }
            // The buffer ended before a whole frame with a matching CRC was read.
            _SuccessfulVerification = false;
            return 0;
        }
        #endregion// all
    }
    /// <summary>
    /// Wraps a SerialPort and holds the state of a frame parser that takes one byte at a time;
    /// Count, Flag and MessageLength persist between calls, so one helper should parse only one
    /// reply at a time.
    /// </summary>
    public class SerialPortHelper
    {
        public System.IO.Ports.SerialPort _serialPort;
        //--------------
        private const byte FIRST_BYTE = 0xAA;
        private const int MAX_SIZE_PACKET = 16024;
        public COMport _setup;
        //--------------
        private int Count = 0, Flag = 0, MessageLength = 0, ReceivedCRC16 = 0, CalculatedCRC16 = 0;
        private CRC16 _CRC16 = new CRC16();

        public SerialPortHelper(COMport setup)
        {
            _setup = setup;
            _serialPort = new System.IO.Ports.SerialPort(
                _setup.Name,            // имя порта
                _setup.Speed,           // скорость обмена данными
                _setup.Parity,          // чётность
                _setup.CountDataBits,   // количество бит данных в посылке
                _setup.CountStopBits);  // количество стоп-бит
            // Both driver buffers are 4096 bytes, larger than the biggest frame here (2007 bytes).
            _serialPort.ReadBufferSize = 4096;
            _serialPort.WriteBufferSize = 4096;
        }
        public bool IsOpened()
        { return _serialPort.IsOpen; }
        public void Open()
        { _serialPort.Open(); }
        public void Close()
        { _serialPort.Close(); }
        public void FlushOutput()
        { _serialPort.DiscardOutBuffer(); }
        public void FlushInput()
        { _serialPort.DiscardInBuffer(); }
        public void Write(byte[] buffer, int count)
        {
            // Устанавливаем таймаут на запись
            _serialPort.WriteTimeout = _setup.TimeoutWrite; // в миллисекундах
            // The write timeout is set again on every call, so changes to the settings'
            // TimeoutWrite take effect on the next write.
            _serialPort.Write(buffer, 0, count);
        }
        /// <summary>
        /// Advances the parser by one byte and returns the new position. Position 0 accepts only
        /// 0xAA, which must also be in BufferCheck[0]; positions 1-2 hold the little-endian total
        /// length. Later bytes are stored until position MessageLength-1, where the last two bytes
        /// are compared with the CRC-16 of everything before them.
        /// </summary>
        public int ReadProtocol(byte buffer, byte[] BufferCheck, out bool SuccessfulVerification, int Count)
        {
            SuccessfulVerification = false;
            if ((buffer.Equals(FIRST_BYTE)) && (BufferCheck[0] == FIRST_BYTE) && (Count == 0))// Проверка на первый байт пакета
            {
                Flag = 1; // выбор режима работы, который далее проверяем
                Count = 1;
                BufferCheck[0] = buffer;
                return Count;
            }
            else
            {
                if (Flag == 1)
                {
                    if (Count == 1)  // записать в массив
                    {
                        BufferCheck[Count] = buffer;
                        Count++;
                        return Count;
                    }
                    if (Count == 2) // проверим на длину пакета, записываем её в переменную. Перевод в необходимуый вид(сумма двух байтов, сдвинутый на 8 бит)
                    {
                        BufferCheck[Count] = buffer;
                        // For example, length bytes 0x07, 0x00 give 7, so the frame ends at
                        // position 6 and the CRC covers positions 0-4.
                        MessageLength = (ushort)((BufferCheck[1] | (BufferCheck[2] << 8)));
                        Count++;
                        return Count;
                    }
                    if ((Count > 2) && (Count < MessageLength - 1))
                    {
                        BufferCheck[Count] = buffer;
                        Count++;
                        return Count;
                    }
                    if (Count == MessageLength - 1) //равен длине пакета - 1. 
                    {
                        BufferCheck[Count] = buffer;
                        // The received CRC is low byte first: the low byte is at Count-1 and the
                        // high byte at Count.
                        ReceivedCRC16 = (ushort)(BufferCheck[Count - 1] | (BufferCheck[Count] << 8));
                        CalculatedCRC16 = _CRC16._CRC16(BufferCheck, (ushort)(MessageLength - 2)); //accepted
                        if (CalculatedCRC16 != ReceivedCRC16) SuccessfulVerification = false;
                        else
                        {
                            SuccessfulVerification = true;
                            // On success the final position is returned and Flag stays 1; the next
                            // frame still starts cleanly because position 0 with 0xAA sets the
                            // parser up again.
                            return Count;
                        }
                    }
                }
                else SuccessfulVerification = false;
                // Reached on a CRC mismatch, when no frame was started, or when the position fits
                // no expected range; a declared length under 4 also ends here at position 3.
                Count = 0;
                Flag = 0;
                return Count;
            }
        }
        /// <summary>
        /// Returns null at once if no byte has arrived yet, so it depends on the caller having
        /// waited long enough.
        /// </summary>
        public void _Read(byte Command, int len, out byte[] answer)
        {
            if (_serialPort.BytesToRead > 0)
            {
                // These commands get an extra pause before the first read, giving their replies
                // time to arrive.
                if (Command == 0x01) Thread.Sleep(200);
                if (Command == 0x0C) Thread.Sleep(1200);
                if (Command == 0x0E) Thread.Sleep(1200);
                byte[] BufferRead = new byte[len];
                // A single Read can return fewer than len bytes, so reading goes on until the
                // frame's declared length has arrived or nothing more comes within TimeoutRead.
                // Any unread tail stays as zeros, which the frame parser then rejects on the CRC.
                int count = _serialPort.Read(BufferRead, 0, len);
                // The timeout is set after the first Read, which does not block because bytes are
                // already waiting; it applies to the follow-up reads.
                _serialPort.ReadTimeout = _setup.TimeoutRead;
                try
                {
                    // For example, len 2007 with a declared length of 2007 keeps reading until all
                    // 2007 bytes are in, while a declared length larger than len stops at len.
                    while (count < 3 || count < Math.Min(len, BufferRead[1] | BufferRead[2] << 8))
                        count += _serialPort.Read(BufferRead, count, len - count);
                }
                catch (TimeoutException) { }
                // After a timeout the partly filled buffer is returned as it is.
                answer = BufferRead;
            }
            else answer = null;
        }
    }
    public class COMport
    {
        // Имя порта, который будет использоваться (п.Ч, стр.64)
        public string Name { get; set; }
        // Скорость обмена данными (п.Ч, стр.64)
        public int Speed { get; set; }
        // Количество бит данных (п.Ч, стр.64)
        public int CountDataBits { get; set; }
        // Чётность (п.Ч, стр.65)
        public System.IO.Ports.Parity Parity { get; set; }
        // Количество стоп-бит (п.Ч, стр.64)
        public System.IO.Ports.StopBits CountStopBits { get; set; }
        // Количество таймаут на чтение, он же ожидание ответа на запрос (сделал общим для всех запросов)
        public int TimeoutRead { get; set; }
        // Количество таймаут на запись (сделал общим для всех запросов)
        public int TimeoutWrite { get; set; }
        /// <summary>
        /// Defaults are 19200 baud, 8 data bits, no parity, one stop bit and 500 ms read and write
        /// timeouts.
        /// </summary>
        public COMport()
        {
            // Open throws unless Name is changed to a port that exists.
            Name = "NoCOM";
            Speed = 19200;
            CountDataBits = 8;
            Parity = System.IO.Ports.Parity.None;
            CountStopBits = System.IO.Ports.StopBits.One;
            TimeoutRead = 500;
            TimeoutWrite = 500;
        }
    }
    /// <summary>
    /// Command bytes placed at frame offset 3; a reply is accepted only if it echoes the same byte
    /// there.
    /// </summary>
    public static class BIDUTCommand
    {
        public const byte READ_VERSION_SOFTWARE = 0x01;
        public const byte START_BOOTLOADER = 0x03;
        public const byte SEND_INFO_FIRMWARE = 0x04;
        public const byte SEND_FIRMWARE_BLOCK = 0x05;
        public const byte READ_SETTINGS = 0x0A;
        public const byte WRITE_SETTINGS = 0x0B;
        public const byte READ_VOLUME_VALUE = 0x0C;
        public const byte WRITE_VOLUME_VALUE = 0x0D;
        public const byte READ_RELATIVE_VALUE = 0x0E;
        public const byte WRITE_RELATIVE_VALUE = 0x0F;
        public const byte DEBUG = 0x10;
    }
    /// <summary>
    /// Static fields shared by the whole program; they are null until something assigns them.
    /// </summary>
    public static class HelpValue
    {
        // Имя COM-порта, выбранного в главном окне
        public static string NAMECOM;
        // Путь к выбранному файлу прошивки
        public static string ADRESSFIRMWARE;
    }
    /// <summary>
    /// length must not exceed data.Length; every frame builder in this file sends the result low
    /// byte first.
    /// </summary>
    public class CRC16
    {
        // CRC-16/MODBUS: полином 0xA001 (отражённый), начальное значение 0xFFFF
        public ushort _CRC16(byte[] data, ushort length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                // Each byte is XORed into the low byte of crc, then shifted out one bit at a time.
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
    public class CRC32
    {
        // CRC-32: полином 0xEDB88320 (отражённый), начальное значение и финальный XOR 0xFFFFFFFF
        public uint Crc32(byte[] data, uint length)
        {
            // Only the first length bytes of data are processed, and length must not exceed
            // data.Length.
            uint crc = 0xFFFFFFFF;
            for (uint i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }
    }
    public class ExportTable
    {
        // Таблица выбранного типа: объем, мм - объем или мм - литры
        internal static DataGridView CheckedTable(RadioButton RadioButtonVolume, RadioButton RadioButtonRevation,
            DataGridView DataGridViewVolume, DataGridView DataGridViewRelative, DataGridView DataGridViewCalculation)
        {
            // RadioButtonCalculation is not checked here: when neither of the other two buttons is
            // checked, the calculation grid is returned.
            if (RadioButtonVolume.Checked) return DataGridViewVolume;
            if (RadioButtonRevation.Checked) return DataGridViewRelative;
            return DataGridViewCalculation;
        }
        public void Export(RadioButton RadioButtonVolume, RadioButton RadioButtonRevation, RadioButton RadioButtonCalculation,
            DataGridView DataGridViewVolume, DataGridView DataGridViewRelative, DataGridView DataGridViewCalculation)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "txt files (*.txt)|*.txt";
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            DataGridView table = CheckedTable(RadioButtonVolume, RadioButtonRevation, DataGridViewVolume, DataGridViewRelative, DataGridViewCalculation);
            StringBuilder text = new StringBuilder();
            foreach (DataGridViewRow row in table.Rows)
                text.AppendLine(row.Cells[1].Value + "\t" + row.Cells[2].Value + "\t" + row.Cells[3].Value);
            System.IO.File.WriteAllText(saveFileDialog.FileName, text.ToString());
        } // экспорт в текстовый файл
        public void ExportExcel(RadioButton RadioButtonVolume, DataGridView DataGridViewVolume, DataGridView DataGridViewRelative,
            RadioButton RadioButtonRevation, RadioButton RadioButtonCalculation, DataGridView DataGridViewCalculation)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel (*.xlsx)|*.xlsx";
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            DataGridView table = CheckedTable(RadioButtonVolume, RadioButtonRevation, DataGridViewVolume, DataGridViewRelative, DataGridViewCalculation);
            Excel.Application excel = new Excel.Application();
            Excel.Workbook workbook = excel.Workbooks.Add();
            Excel.Worksheet sheet = (Excel.Worksheet)workbook.Worksheets[1];
            // Excel cells are 1-based, so grid row i goes to sheet row i+1, and grid columns 1-3
            // go to sheet columns 1-3.
            for (int i = 0; i < table.Rows.Count; i++)
                for (int j = 1; j <= 3; j++)
                    sheet.Cells[i + 1, j] = table.Rows[i].Cells[j].Value;
            // The workbook is saved, then closed, and the Excel instance is told to quit.
            workbook.SaveAs(saveFileDialog.FileName);
            workbook.Close();
            excel.Quit();
        } // экспорт в Excel
    }
    public class ImportTable
    {
        /// <summary>
        /// AddRow appends each parsed row here, and Fill copies the list into the selected grid.
        /// </summary>
        System.Collections.Generic.List<int[]> rows = new System.Collections.Generic.List<int[]>();

        public void ImportTXT(RadioButton RadioButtonVolume, RadioButton RadioButtonRevation, DataGridView DataGridViewVolume,
            DataGridView DataGridViewRelative, DataGridView DataGridViewCalculation, RadioButton RadioButtonCalculation)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "txt files (*.txt)|*.txt";
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;
            foreach (string line in System.IO.File.ReadAllLines(openFileDialog.FileName))
                if (!AddRow(line.Split('\t'))) return;
            Fill(RadioButtonVolume, RadioButtonRevation, DataGridViewVolume, DataGridViewRelative, DataGridViewCalculation);
        } // импорт из текстового файла
        public void ImportExcel(RadioButton RadioButtonVolume, RadioButton RadioButtonRevation, RadioButton RadioButtonCalculation,
            DataGridView DataGridViewVolume, DataGridView DataGridViewRelative, DataGridView DataGridViewCalculation)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Excel (*.xlsx)|*.xlsx";
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;
            Excel.Application excel = new Excel.Application();
            Excel.Workbook workbook = excel.Workbooks.Open(openFileDialog.FileName);
            Excel.Worksheet sheet = (Excel.Worksheet)workbook.Worksheets[1];
            bool correct = true;
            // Reads sheet rows from row 1 until column A is empty, and stops early if a row fails
            // to parse.
            for (int i = 1; correct && ((Excel.Range)sheet.Cells[i, 1]).Value2 != null; i++)
                correct = AddRow(new object[] { ((Excel.Range)sheet.Cells[i, 1]).Value2, ((Excel.Range)sheet.Cells[i, 2]).Value2, ((Excel.Range)sheet.Cells[i, 3]).Value2 });
            workbook.Close();
            excel.Quit();
            if (correct) Fill(RadioButtonVolume, RadioButtonRevation, DataGridViewVolume, DataGridViewRelative, DataGridViewCalculation);
        } // импорт из Excel
        // Строка файла: номер и два целых значения
        bool AddRow(object[] cells)
        {
            int[] row = new int[3];
            for (int i = 0; i < 3; i++)
            {
                // Each cell is turned into text with the invariant culture and must parse as a
                // whole int. An Excel number 12, stored as a double, passes; 12.5 or an empty cell
                // fails, as does a text line without exactly three tab-separated fields.
                if (cells.Length != 3 || !int.TryParse(Convert.ToString(cells[i], System.Globalization.CultureInfo.InvariantCulture), out row[i]))
                {
                    MessageBox.Show("Неправильные значения в файле", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            rows.Add(row);
            return true;
        }
        // Все три таблицы очищаются: FormMain.EquallyTable затем дополняет остальные две
        void Fill(RadioButton RadioButtonVolume, RadioButton RadioButtonRevation,
            DataGridView DataGridViewVolume, DataGridView DataGridViewRelative, DataGridView DataGridViewCalculation)
        {
            DataGridViewVolume.Rows.Clear();
            DataGridViewRelative.Rows.Clear();
            DataGridViewCalculation.Rows.Clear();
            DataGridView table = ExportTable.CheckedTable(RadioButtonVolume, RadioButtonRevation, DataGridViewVolume, DataGridViewRelative, DataGridViewCalculation);
            foreach (int[] row in rows)
                table.Rows.Add(new object[] { Properties.Resources.Plus10, row[0], row[1], row[2], Properties.Resources.Minus10 });
        }
    }
}
