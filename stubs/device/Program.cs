// Stand-in for the display unit (a device, not rebuilt here). It answers NordeNo's serial
// protocol (see ProtocolBIDUT in src/NordeNo_new.cs) on one end of a pseudo-terminal pair made by
// socat, keeps what is written while it runs, and prints one line per request.
using System;
using System.IO;

namespace NordeNo.Device
{
    static class Program
    {
        static readonly CRC16 crc16 = new CRC16();
        // One stream each way: a single read-write FileStream sent bytes it had read back out.
        static FileStream input, output;
        // Version 1.0; bytes 4-14 of the settings write: address 1, volume table, the rest zero.
        static readonly byte[] version = { 1, 0 };
        static readonly byte[] settings = { 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
        static readonly byte[] volume = new byte[500 * 4];
        static readonly byte[] units = new byte[500 * 2];
        static bool bootloader;
        static byte[] firmware = new byte[0];
        static uint firmwareCrc32;

        static void Main(string[] args)
        {
            input = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            Console.WriteLine("device: listening on " + args[0]);
            while (true)
            {
                byte[] frame = ReadFrame();
                if (frame != null) Answer(frame);
            }
        }

        static byte[] ReadFrame()
        {
            if (Read(1)[0] != 0xAA) return null;
            byte[] length = Read(2);
            int size = length[0] | length[1] << 8;
            if (size < 6) return null;
            byte[] frame = new byte[size];
            frame[0] = 0xAA;
            frame[1] = length[0];
            frame[2] = length[1];
            Array.Copy(Read(size - 3), 0, frame, 3, size - 3);
            if (crc16._CRC16(frame, (ushort)(size - 2)) == (frame[size - 2] | frame[size - 1] << 8)) return frame;
            Console.WriteLine("device: CRC16 mismatch in a frame of {0} bytes, command 0x{1:X2}", size, frame[3]);
            return null;
        }

        static byte[] Read(int count)
        {
            byte[] data = new byte[count];
            for (int done = 0; done < count; )
            {
                int got = input.Read(data, done, count - done);
                if (got == 0) Environment.Exit(0);
                done += got;
            }
            return data;
        }

        static void Answer(byte[] frame)
        {
            byte command = frame[3];
            switch (command)
            {
                case 0x01:
                    Console.WriteLine(bootloader ? "device: 0x01 version: in bootloader" : "device: 0x01 version " + version[0] + "." + version[1]);
                    Reply(command, 1, bootloader ? (byte)0 : version[0], bootloader ? (byte)0 : version[1]);
                    break;
                case 0x03:
                    Console.WriteLine("device: 0x03 bootloader started");
                    bootloader = true;
                    break;
                case 0x02:
                    Console.WriteLine("device: 0x02 firmware erased");
                    Reply(command, 1, 1);
                    break;
                case 0x04:
                    firmware = new byte[BitConverter.ToUInt32(frame, 4)];
                    firmwareCrc32 = BitConverter.ToUInt32(frame, 8);
                    Console.WriteLine("device: 0x04 firmware of {0} bytes, CRC32 0x{1:X8}", firmware.Length, firmwareCrc32);
                    Reply(command, 1);
                    break;
                case 0x05:
                    int block = BitConverter.ToUInt16(frame, 4);
                    Array.Copy(frame, 6, firmware, block * 512, Math.Min(512, Math.Max(0, firmware.Length - block * 512)));
                    Console.WriteLine("device: 0x05 firmware block {0}", block);
                    if ((block + 1) * 512 >= firmware.Length)
                    {
                        uint crc32 = new CRC32().Crc32(firmware, (uint)firmware.Length);
                        Console.WriteLine("device: firmware complete, {0} bytes, CRC32 0x{1:X8} {2}", firmware.Length, crc32,
                            crc32 == firmwareCrc32 ? "matches" : "does not match 0x" + firmwareCrc32.ToString("X8"));
                        bootloader = false;
                    }
                    Reply(command, 1);
                    break;
                case 0x0A:
                    Console.WriteLine("device: 0x0A settings read");
                    Reply(command, Join(settings));
                    break;
                case 0x0B:
                    Array.Copy(frame, 4, settings, 0, settings.Length);
                    Console.WriteLine("device: 0x0B settings written: address {0}, table {1}, {2} points", settings[0], settings[1], settings[2] | settings[3] << 8);
                    Reply(command, 1);
                    break;
                case 0x0C:
                    Console.WriteLine("device: 0x0C volume table read");
                    Reply(command, Join(volume));
                    break;
                case 0x0D:
                    Array.Copy(frame, 4, volume, 0, volume.Length);
                    Console.WriteLine("device: 0x0D volume table written");
                    Reply(command, 1);
                    break;
                case 0x0E:
                    Console.WriteLine("device: 0x0E unit table read");
                    Reply(command, Join(units));
                    break;
                case 0x0F:
                    Array.Copy(frame, 4, units, 0, units.Length);
                    Console.WriteLine("device: 0x0F unit table written");
                    Reply(command, 1);
                    break;
                case 0x10:
                    Console.WriteLine("device: 0x10 debug, power " + frame[4]);
                    Reply(command, frame[4]);
                    break;
                default:
                    Console.WriteLine("device: unknown command 0x{0:X2}", command);
                    break;
            }
        }

        // The status byte 1 followed by a kept table or settings.
        static byte[] Join(byte[] data)
        {
            byte[] joined = new byte[data.Length + 1];
            joined[0] = 1;
            data.CopyTo(joined, 1);
            return joined;
        }

        static void Reply(byte command, params byte[] data)
        {
            int size = data.Length + 6;
            byte[] frame = new byte[size];
            frame[0] = 0xAA;
            frame[1] = (byte)size;
            frame[2] = (byte)(size >> 8);
            frame[3] = command;
            data.CopyTo(frame, 4);
            ushort crc = crc16._CRC16(frame, (ushort)(size - 2));
            frame[size - 2] = (byte)crc;
            frame[size - 1] = (byte)(crc >> 8);
            output.Write(frame, 0, size);
            output.Flush();
        }
    }
}
