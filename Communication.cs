/*
 * Frames commands, sends them over a serial link, and checks and routes the replies. An outgoing
 * frame is built from the ID, a header byte, optional data and a trailer holding a 6-bit CRC and
 * end bits. It is written as a space-separated hex string and passed to the RF dongle or the RFID
 * cable, at least 15 ms after the previous send. On the receiving side, a length-prefixed packet
 * is read, queued in the mailbox and processed at once: Receive decodes it into the shared Id, Cmd
 * and Data fields and validates it, and the command code picks the listener that gets the frame.
 * Linker_init must run first, since it sets port_ and attaches the receive handler; a packet is
 * only queued while some listener is subscribed, and WaitReception returns true once processing
 * sets flag_Reception.
 */
using System;
using System.Management;
using System.IO.Ports;
using System.Windows.Forms;
using System.Collections.Generic;

using WeeButton.Commands;
using WeeButton.Device;
using WeeButton.Weetag;
using WeeButton.User_Interface;
using System.Threading;

/// <summary>
/// Listener of one reply command: gets the whole frame (ID, header, data, trailer) at the head of
/// the mailbox, which stays queued until the listener reads it (ReadMail).
/// </summary>
public delegate void ReceiveEventHandler(List<byte> packet);

/// <summary>
/// Listener of the text shown for each frame sent or received.
/// </summary>
public delegate void ReceiveInfoEventHandler(string text);

public static class Communication
{
	/// <summary>
	/// When this is set and the link type is RF, the next DataReceived event is dropped without
	/// reading the port, and the flag is cleared.
	/// </summary>
	private static bool flag_0x1A = false;

	private static volatile List<List<byte>> packetQueue = new List<List<byte>>();
	/// <summary>
	/// FIFO of received frames: Linker_Receive appends, Linker_receive_Process peeks at the head,
	/// and the head is removed by ReadMail or by the error path.
	/// </summary>
	private static List<List<byte>> packetMailbox = new List<List<byte>>();

	private delegate void SerialPort_RX_Add();
	/// <summary>
	/// Invoked right after each PutMail, so processing runs synchronously on the thread that read
	/// the port.
	/// </summary>
	private static SerialPort_RX_Add SerialPort_RX_Add1 = new SerialPort_RX_Add(Linker_receive_Process);

	/// <summary>
	/// Time of the last send; Linker_Send waits until 15 ms have passed since it.
	/// </summary>
	private static DateTime LastSend = System.DateTime.Now;

	/// <summary>
	/// Payload of the last frame decoded by Receive, meaning the bytes after the header and before
	/// the trailer; the CRC check reads it, so it must be filled from the same packet before
	/// validation.
	/// </summary>
	public static volatile List<byte> Data = new List<byte>();

	/// <summary>
	/// Command code of the last decoded frame: the header byte masked to its low six bits, so 0x44
	/// gives 4.
	/// </summary>
	public static volatile byte Cmd = (byte)0;

	public static volatile byte Crc = (byte)0;

	/// <summary>
	/// ID of the last decoded frame, read from its first four bytes.
	/// </summary>
	public static volatile uint Id = (uint)0;

	/// <summary>
	/// Deadline set by setTimeMax and tested by stillTimeLeft.
	/// </summary>
	private static DateTime timerStampAlarm_ = System.DateTime.Now;


	const byte stx = 1;
	const byte stx_nBits = 2;
	const byte etx = 3;
	const byte crc_nBits = 6;
	/// <summary>
	/// Frame sizes are four ID bytes, one header byte and one trailer byte, so the smallest frame
	/// has 6 bytes and any longer frame carries data.
	/// </summary>
	const byte id_nByte = 4;
	const byte stxCmd_nByte = 1;
	const byte crcEtx_nByte = 1;

	/// <summary>
	/// Serial port of the active device, assigned by Linker_init; Linker_Receive reads from it and
	/// Linker_dispose disposes it.
	/// </summary>
	private static SerialPort port_;

	private static TypeComm_SansFil communication_type_;

	/// <summary>
	/// This and the timing values below are set by Linker_init to the RF or RFID presets, for
	/// example 900 or 600 ms for this one.
	/// </summary>
	private static ushort baseWaitTime_reception_;

	private static ushort baseWaitTime_reception_long_;

	private static ushort baseWaitTime_reception_court_;

	private static ushort baseBreathTime_betweenCMD_;

	private static ushort baseWeeIDTime_;

	private static ushort nbrSecNoAnswerRemoveWeeTag_;

	private static ReceiveEventHandler onReceive_Pittag_;

	private static ReceiveEventHandler onReceive_Ack_;

	private static ReceiveEventHandler onReceive_Download_;

	private static ReceiveEventHandler onReceive_Download_RAM_;

	private static ReceiveEventHandler onReceive_GetMissionParameters_;

	private static ReceiveEventHandler onReceive_GetMissionResults_;

	private static ReceiveEventHandler onReceive_GetCalibration_;

	private static ReceiveEventHandler onReceive_GetFlashPage_;

	private static ReceiveInfoEventHandler onReceive_UpdateInterface_;

	public static DebugWindow cDebugWindow;

	/// <summary>
	/// Set true by Linker_receive_Process after a frame has been dispatched; WaitReception clears
	/// it and then polls it.
	/// </summary>
	public static volatile bool flag_Reception;

	/// <summary>
	/// Receives 8-byte frames that pass Receive_PitTag_WeeTag, and only while the link type is
	/// Infrarouge.
	/// </summary>
	public static event ReceiveEventHandler OnReceive_Pittag
	{
		// Adds the handler without a lock: it combines the handler with the current list, then
		// calls CompareExchange. If another thread changed the field in between, the exchange
		// fails and the loop retries with the newer list. Every accessor below uses the same loop.
		add
		{
			ReceiveEventHandler receiveEventHandler = Communication.onReceive_Pittag_;
			ReceiveEventHandler receiveEventHandler2;
			do
			{
				receiveEventHandler2 = receiveEventHandler;
				ReceiveEventHandler value2 = (ReceiveEventHandler)Delegate.Combine(receiveEventHandler2, value);
				receiveEventHandler = Interlocked.CompareExchange<ReceiveEventHandler>(ref Communication.onReceive_Pittag_, value2, receiveEventHandler2);
			}
			while (receiveEventHandler != receiveEventHandler2);
		}
		// Removal uses the same retry loop with Delegate.Remove; removing a handler that is not
		// subscribed leaves the list unchanged.
		remove
		{
			ReceiveEventHandler receiveEventHandler = Communication.onReceive_Pittag_;
			ReceiveEventHandler receiveEventHandler2;
			do
			{
				receiveEventHandler2 = receiveEventHandler;
				ReceiveEventHandler value2 = (ReceiveEventHandler)Delegate.Remove(receiveEventHandler2, value);
				receiveEventHandler = Interlocked.CompareExchange<ReceiveEventHandler>(ref Communication.onReceive_Pittag_, value2, receiveEventHandler2);
			}
			while (receiveEventHandler != receiveEventHandler2);
		}
	}

	/// <summary>
	/// Receives frames whose command code is 4.
	/// </summary>
	public static event ReceiveEventHandler OnReceive_Ack
	{
		add
		{
			ReceiveEventHandler receiveEventHandler = Communication.onReceive_Ack_;
			ReceiveEventHandler receiveEventHandler2;
			do
			{
				receiveEventHandler2 = receiveEventHandler;
				ReceiveEventHandler value2 = (ReceiveEventHandler)Delegate.Combine(receiveEventHandler2, value);
				receiveEventHandler = Interlocked.CompareExchange<ReceiveEventHandler>(ref Communication.onReceive_Ack_, value2, receiveEventHandler2);
			}
			while (receiveEventHandler != receiveEventHandler2);
		}
		remove
		{
			ReceiveEventHandler receiveEventHandler = Communication.onReceive_Ack_;
			ReceiveEventHandler receiveEventHandler2;
			do
			{
				receiveEventHandler2 = receiveEventHandler;
				ReceiveEventHandler value2 = (ReceiveEventHandler)Delegate.Remove(receiveEventHandler2, value);
				receiveEventHandler = Interlocked.CompareExchange<ReceiveEventHandler>(ref Communication.onReceive_Ack_, value2, receiveEventHandler2);
			}
			while (receiveEventHandler != receiveEventHandler2);
		}
	}

	/// <summary>
	/// Receives frames whose command code is 2.
	/// </summary>
	public static event ReceiveEventHandler OnReceive_Download
	{
		add
		{
			ReceiveEventHandler receiveEventHandler = Communication.onReceive_Download_;
			ReceiveEventHandler receiveEventHandler2;
			do
			{
				receiveEventHandler2 = receiveEventHandler;
				ReceiveEventHandler value2 = (ReceiveEventHandler)Delegate.Combine(receiveEventHandler2, value);
				receiveEventHandler = Interlocked.CompareExchange<ReceiveEventHandler>(ref Communication.onReceive_Download_, value2, receiveEventHandler2);
			}
			while (receiveEventHandler != receiveEventHandler2);
		}
		remove
		{
			ReceiveEventHandler receiveEventHandler = Communication.onReceive_Download_;
			ReceiveEventHandler receiveEventHandler2;
			do
			{
				receiveEventHandler2 = receiveEventHandler;
				ReceiveEventHandler value2 = (ReceiveEventHandler)Delegate.Remove(receiveEventHandler2, value);
				receiveEventHandler = Interlocked.CompareExchange<ReceiveEventHandler>(ref Communication.onReceive_Download_, value2, receiveEventHandler2);
			}
			while (receiveEventHandler != receiveEventHandler2);
		}
	}

	/// <summary>
	/// Receives frames whose command code is 5.
	/// </summary>
	public static event ReceiveEventHandler OnReceive_Download_RAM
	{
		add
		{
			ReceiveEventHandler receiveEventHandler = Communication.onReceive_Download_RAM_;
			ReceiveEventHandler receiveEventHandler2;
			do
			{
				receiveEventHandler2 = receiveEventHandler;
				ReceiveEventHandler value2 = (ReceiveEventHandler)Delegate.Combine(receiveEventHandler2, value);
				receiveEventHandler = Interlocked.CompareExchange<ReceiveEventHandler>(ref Communication.onReceive_Download_RAM_, value2, receiveEventHandler2);
			}
			while (receiveEventHandler != receiveEventHandler2);
		}
		remove
		{
			ReceiveEventHandler receiveEventHandler = Communication.onReceive_Download_RAM_;
			ReceiveEventHandler receiveEventHandler2;
			do
			{
				receiveEventHandler2 = receiveEventHandler;
				ReceiveEventHandler value2 = (ReceiveEventHandler)Delegate.Remove(receiveEventHandler2, value);
				receiveEventHandler = Interlocked.CompareExchange<ReceiveEventHandler>(ref Communication.onReceive_Download_RAM_, value2, receiveEventHandler2);
			}
			while (receiveEventHandler != receiveEventHandler2);
		}
	}

	/// <summary>
	/// Receives frames whose command code is 6.
	/// </summary>
	public static event ReceiveEventHandler OnReceive_GetMissionParameters
	{
		add
		{
			ReceiveEventHandler receiveEventHandler = Communication.onReceive_GetMissionParameters_;
			ReceiveEventHandler receiveEventHandler2;
			do
			{
				receiveEventHandler2 = receiveEventHandler;
				ReceiveEventHandler value2 = (ReceiveEventHandler)Delegate.Combine(receiveEventHandler2, value);
				receiveEventHandler = Interlocked.CompareExchange<ReceiveEventHandler>(ref Communication.onReceive_GetMissionParameters_, value2, receiveEventHandler2);
			}
			while (receiveEventHandler != receiveEventHandler2);
		}
		remove
		{
			ReceiveEventHandler receiveEventHandler = Communication.onReceive_GetMissionParameters_;
			ReceiveEventHandler receiveEventHandler2;
			do
			{
				receiveEventHandler2 = receiveEventHandler;
				ReceiveEventHandler value2 = (ReceiveEventHandler)Delegate.Remove(receiveEventHandler2, value);
				receiveEventHandler = Interlocked.CompareExchange<ReceiveEventHandler>(ref Communication.onReceive_GetMissionParameters_, value2, receiveEventHandler2);
			}
			while (receiveEventHandler != receiveEventHandler2);
		}
	}

	/// <summary>
	/// Receives frames whose command code is 7.
	/// </summary>
	public static event ReceiveEventHandler OnReceive_GetMissionResults
	{
		add
		{
			ReceiveEventHandler receiveEventHandler = Communication.onReceive_GetMissionResults_;
			ReceiveEventHandler receiveEventHandler2;
			do
			{
				receiveEventHandler2 = receiveEventHandler;
				ReceiveEventHandler value2 = (ReceiveEventHandler)Delegate.Combine(receiveEventHandler2, value);
				receiveEventHandler = Interlocked.CompareExchange<ReceiveEventHandler>(ref Communication.onReceive_GetMissionResults_, value2, receiveEventHandler2);
			}
			while (receiveEventHandler != receiveEventHandler2);
		}
		remove
		{
			ReceiveEventHandler receiveEventHandler = Communication.onReceive_GetMissionResults_;
			ReceiveEventHandler receiveEventHandler2;
			do
			{
				receiveEventHandler2 = receiveEventHandler;
				ReceiveEventHandler value2 = (ReceiveEventHandler)Delegate.Remove(receiveEventHandler2, value);
				receiveEventHandler = Interlocked.CompareExchange<ReceiveEventHandler>(ref Communication.onReceive_GetMissionResults_, value2, receiveEventHandler2);
			}
			while (receiveEventHandler != receiveEventHandler2);
		}
	}

	/// <summary>
	/// Receives frames whose command code is 8.
	/// </summary>
	public static event ReceiveEventHandler OnReceive_GetCalibration
	{
		add
		{
			ReceiveEventHandler receiveEventHandler = Communication.onReceive_GetCalibration_;
			ReceiveEventHandler receiveEventHandler2;
			do
			{
				receiveEventHandler2 = receiveEventHandler;
				ReceiveEventHandler value2 = (ReceiveEventHandler)Delegate.Combine(receiveEventHandler2, value);
				receiveEventHandler = Interlocked.CompareExchange<ReceiveEventHandler>(ref Communication.onReceive_GetCalibration_, value2, receiveEventHandler2);
			}
			while (receiveEventHandler != receiveEventHandler2);
		}
		remove
		{
			ReceiveEventHandler receiveEventHandler = Communication.onReceive_GetCalibration_;
			ReceiveEventHandler receiveEventHandler2;
			do
			{
				receiveEventHandler2 = receiveEventHandler;
				ReceiveEventHandler value2 = (ReceiveEventHandler)Delegate.Remove(receiveEventHandler2, value);
				receiveEventHandler = Interlocked.CompareExchange<ReceiveEventHandler>(ref Communication.onReceive_GetCalibration_, value2, receiveEventHandler2);
			}
			while (receiveEventHandler != receiveEventHandler2);
		}
	}

	/// <summary>
	/// Receives frames whose command code is 10.
	/// </summary>
	public static event ReceiveEventHandler OnReceive_GetFlashPage
	{
		add
		{
			ReceiveEventHandler receiveEventHandler = Communication.onReceive_GetFlashPage_;
			ReceiveEventHandler receiveEventHandler2;
			do
			{
				receiveEventHandler2 = receiveEventHandler;
				ReceiveEventHandler value2 = (ReceiveEventHandler)Delegate.Combine(receiveEventHandler2, value);
				receiveEventHandler = Interlocked.CompareExchange<ReceiveEventHandler>(ref Communication.onReceive_GetFlashPage_, value2, receiveEventHandler2);
			}
			while (receiveEventHandler != receiveEventHandler2);
		}
		remove
		{
			ReceiveEventHandler receiveEventHandler = Communication.onReceive_GetFlashPage_;
			ReceiveEventHandler receiveEventHandler2;
			do
			{
				receiveEventHandler2 = receiveEventHandler;
				ReceiveEventHandler value2 = (ReceiveEventHandler)Delegate.Remove(receiveEventHandler2, value);
				receiveEventHandler = Interlocked.CompareExchange<ReceiveEventHandler>(ref Communication.onReceive_GetFlashPage_, value2, receiveEventHandler2);
			}
			while (receiveEventHandler != receiveEventHandler2);
		}
	}

	/// <summary>
	/// Receives the display text "PC - ", "PT- " or "WeeTag - ", followed by the hex of a sent or
	/// received frame.
	/// </summary>
	public static event ReceiveInfoEventHandler OnReceive_UpdateInterface
	{
		add
		{
			ReceiveInfoEventHandler receiveInfoEventHandler = Communication.onReceive_UpdateInterface_;
			ReceiveInfoEventHandler receiveInfoEventHandler2;
			do
			{
				receiveInfoEventHandler2 = receiveInfoEventHandler;
				ReceiveInfoEventHandler value2 = (ReceiveInfoEventHandler)Delegate.Combine(receiveInfoEventHandler2, value);
				receiveInfoEventHandler = Interlocked.CompareExchange<ReceiveInfoEventHandler>(ref Communication.onReceive_UpdateInterface_, value2, receiveInfoEventHandler2);
			}
			while (receiveInfoEventHandler != receiveInfoEventHandler2);
		}
		remove
		{
			ReceiveInfoEventHandler receiveInfoEventHandler = Communication.onReceive_UpdateInterface_;
			ReceiveInfoEventHandler receiveInfoEventHandler2;
			do
			{
				receiveInfoEventHandler2 = receiveInfoEventHandler;
				ReceiveInfoEventHandler value2 = (ReceiveInfoEventHandler)Delegate.Remove(receiveInfoEventHandler2, value);
				receiveInfoEventHandler = Interlocked.CompareExchange<ReceiveInfoEventHandler>(ref Communication.onReceive_UpdateInterface_, value2, receiveInfoEventHandler2);
			}
			while (receiveInfoEventHandler != receiveInfoEventHandler2);
		}
	}

	/// <summary>
	/// Linker_receive_Process only takes the pit-tag path while this listener is subscribed.
	/// </summary>
	public static bool isOnReceive_Pittag_null()
	{
		return Communication.onReceive_Pittag_ == null;
	}

	public static TypeComm_SansFil Type
	{
		get
		{
			return Communication.communication_type_;
		}
		set
		{
			Communication.communication_type_ = value;
		}
	}

	public static SerialPort Port
	{
		get
		{
			return Communication.port_;
		}
	}

	public static ushort BaseWaitTime_Reception_Court
	{
		get
		{
			return Communication.baseWaitTime_reception_court_;
		}
		set
		{
			Communication.baseWaitTime_reception_court_ = value;
		}
	}

	public static ushort BaseWaitTime_Reception
	{
		get
		{
			return Communication.baseWaitTime_reception_;
		}
		set
		{
			Communication.baseWaitTime_reception_ = value;
		}
	}

	public static ushort BaseWaitTime_Reception_Long
	{
		get
		{
			return Communication.baseWaitTime_reception_long_;
		}
		set
		{
			Communication.baseWaitTime_reception_long_ = value;
		}
	}

	public static ushort BaseBreathTime_BetweenCMD
	{
		get
		{
			return Communication.baseBreathTime_betweenCMD_;
		}
		set
		{
			Communication.baseBreathTime_betweenCMD_ = value;
		}
	}

	public static ushort BaseWeeIDTime
	{
		get
		{
			return Communication.baseWeeIDTime_;
		}
		set
		{
			Communication.baseWeeIDTime_ = value;
		}
	}

	public static ushort NbrSecNoAnswerRemoveWeeTag
	{
		get
		{
			return Communication.nbrSecNoAnswerRemoveWeeTag_;
		}
		set
		{
			Communication.nbrSecNoAnswerRemoveWeeTag_ = value;
		}
	}

	/// <summary>
	/// Both overloads only delegate to Transport_Add_HeaderEnding.
	/// </summary>
	private static List<byte> Transport_Packet_Box(uint id, byte cmd, List<byte> data)
	{
		List<byte> list;
		list = Transport_Add_HeaderEnding(id, cmd, data);
		return list;
	}

	private static List<byte> Transport_Packet_Box(uint id, byte cmd)
	{
		List<byte> list;
		list = Transport_Add_HeaderEnding(id, cmd);
		return list;
	}

	/// <summary>
	/// Builds the frame as ID, header, data, trailer. The header is 64 + cmd, which puts 01 in the
	/// top two bits when cmd is below 64, so cmd 4 gives 0x44. The trailer is the CRC shifted left
	/// by two, with 3 in the low two bits.
	/// </summary>
	private static List<byte> Transport_Add_HeaderEnding(uint id, byte cmd, List<byte> data)
	{
		List<byte> list = new List<byte>();
		list.Clear();
		byte item = (byte)(64 + cmd);
		byte item2 = (byte)((Communication.Transport_Calculate_CRC(cmd, data.ToArray()) << 2) + 3);
		list.AddRange(BitConverter.GetBytes(id));
		list.Add(item);
		list.AddRange(data);
		list.Add(item2);
		return list;
	}

	/// <summary>
	/// Builds a frame without data (ID, header, trailer) and uses the command-only CRC. For cmd 4
	/// the CRC is 60, so the trailer is (60 &lt;&lt; 2) + 3 = 243 (0xF3).
	/// </summary>
	private static List<byte> Transport_Add_HeaderEnding(uint id, byte cmd)
	{
		List<byte> list = new List<byte>();
		list.Clear();
		byte item = (byte)(64 + cmd);
		byte item2 = (byte)((Communication.Transport_Calculate_CRC(cmd) << 2) + 3);
		list.AddRange(BitConverter.GetBytes(id));
		list.Add(item);
		list.Add(item2);
		return list;
	}

	/// <summary>
	/// Bitwise CRC over the command's low seven bits followed by every data bit, most significant
	/// first. The 7-bit register starts as the command shifted left, plus the top bit of Data[0].
	/// Each step XORs the register with 101 when bit 6 is set and bit 7 is clear, then shifts in
	/// the next bit. Data must hold at least one byte, because Data[0] is read before the loop.
	/// </summary>
	private static byte Transport_Calculate_CRC(byte Command, byte[] Data)
	{
		byte result = 0;
		// Counts down from Data.Length * 8 + 6 to 6, so the loop runs once per data bit; one data
		// byte gives 14 and eight passes.
		int num = Convert.ToInt32(Data.Length * 8 + 6);
		int num2 = 0;
		byte b = 101;
		int num3 = (int)((byte)(((int)Command & 127) << 1));
		num3 += (int)((byte)((int)Data[0] >> 7 & 1));
		num2 = 0;
		// b2 is one more than the position of the next bit to read. It starts at 7 because bit 7
		// of Data[0] is already in the register, and wrapping to 8 moves on to bit 7 of the next
		// byte.
		byte b2 = 7;
		while (num > 6)
		{
			byte b3 = (byte)(num3 & 1 << 6);
			byte b4 = (byte)(num3 & 1 << 7);
			if (b3 > 0 && b4 == 0)
			{
				num3 ^= b;
			}
			num--;
			// The last pass only applies the XOR and shifts in no further bit.
			if (num > 6)
			{
				num3 <<= 1;
				num3 &= 127;
				num3 += (int)((byte)((int)Data[num2] >> (b2 - 1 & 7) & 1));
			}
			b2 -= 1;
			if (b2 == 0)
			{
				b2 = 8;
				num2++;
			}
		}
		result = Convert.ToByte(num3);
		return result;
	}

	/// <summary>
	/// Command-only CRC, computed as (cmd XOR 63) + 1; cmd 4 gives 59 + 1 = 60.
	/// </summary>
	private static byte Transport_Calculate_CRC(byte Command)
	{
		byte result = 0;
		byte b = Command;
		b = (byte)((int)(b ^ 63) + 1);
		result = Convert.ToByte(b);
		return result;
	}

	/// <summary>
	/// These three decoders write the shared Cmd, Id and Data fields that Transport_Validate_CRC
	/// reads afterwards.
	/// </summary>
	private static void Transport_GetCommand(byte[] Packet)
	{
		Communication.Cmd = 0;
		Communication.Cmd = (byte)((int)Packet[4] & 63);
	}

	private static void Transport_GetID(byte[] Packet)
	{
		Communication.Id = 0u;
		Communication.Id = BitConverter.ToUInt32(Packet, 0);
	}

	/// <summary>
	/// Copies bytes 5 to Length - 2, skipping the four ID bytes, the header and the trailer.
	/// </summary>
	private static void Transport_GetData(byte[] Packet)
	{
		Communication.Data.Clear();
		for (int i = 5; i < Packet.Length - 1; i++)
		{
			Communication.Data.Add(Packet[i]);
		}
	}

	/// <summary>
	/// The checks run in order and stop at the first failure, which leaves its message in
	/// SubCommand.ErrorResult.
	/// </summary>
	private static bool Transport_Validate_Paquet(byte[] Packet)
	{
		return Communication.Transport_Validate_STX(Packet) && Communication.Transport_Validate_ETX(Packet) && Communication.Transport_Validate_CRC(Packet);
	}

	/// <summary>
	/// A header byte passes only if it lies between 64 and 127.
	/// </summary>
	private static bool Transport_Validate_STX(byte[] Packet)
	{
		if ((int)(Packet[4] >> 6 & 3) == 1) //checks if STX is equal to one for the BOXto COmputer 
		{
			return true;
		}
		else
		{
			SubCommand.ErrorResult = "STX en erreur";
			return false;
		}
	}

	private static bool Transport_Validate_ETX(byte[] Packet)
	{
		if ((int)(Packet[Packet.Length - 1] & 3) == 3)//checks if ETX is equal to three for the BOX to compuuter transmission
		{
			return true;
		}
		else
		{
			SubCommand.ErrorResult = "ETX en erreur";
			return false;
		}
	}

	/// <summary>
	/// Compares bits 7 to 2 of the trailer with the CRC recomputed from Cmd and Data, which Receive
	/// must have filled from this same packet. Frames with data use the bitwise CRC; frames without
	/// data use the command-only formula.
	/// </summary>
	private static bool Transport_Validate_CRC(byte[] Packet)
	{
		byte Rcv_CRC = (byte)((int)Packet[Packet.Length - crcEtx_nByte] >> 2 & 63);
		Byte Clc_CRC = 0;
		if (Communication.Transport_isPacket_contains_Data(Packet))
		{
			Clc_CRC = Communication.Transport_Calculate_CRC(Communication.Cmd, Communication.Data.ToArray());
		}
		else
		{
			Clc_CRC = Communication.Transport_Calculate_CRC(Communication.Cmd);
		}
		if (Clc_CRC == Rcv_CRC)
		{
			return true;
		}
		else
		{
			SubCommand.ErrorResult = "CRC en erreur";
			Console.WriteLine("CRC en erreur");
			return false;
		}
	}

	/// <summary>
	/// True when the packet has bytes beyond the 6 fixed ones; 6 bytes give 0 data bytes and 9
	/// bytes give 3.
	/// </summary>
	private static bool Transport_isPacket_contains_Data(byte[] Packet)
	{
		int dataSize = Packet.Length - id_nByte - stxCmd_nByte - crcEtx_nByte;
		if (dataSize > 0)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Handles the frame at the head of the mailbox; frames of two bytes or fewer are dequeued
	/// without being handled. In Infrarouge mode with a pit-tag listener, the frame is checked as a
	/// pit-tag code. Otherwise Receive decodes it and the listener for its command code gets it.
	/// Each failure throws, and the catch drops the head frame and logs the message. On success the
	/// frame stays queued for the listener and flag_Reception is set.
	/// </summary>
	public static void Linker_receive_Process()
	{
		if (GotMail())
		{
			Console.Write("Got mail! (" + Convert.ToString(MailCount()) + ") : ");
			List<byte> temp;
			try
			{

				temp = PeekMail();
				foreach (byte b in temp)
				{
					Console.Write(b.ToString("X2") + " ");
				}
				Console.WriteLine(onReceive_Ack_ != null);
				if (temp.Count > 2)
				{

					string packet_recp = string.Empty;
					if (Type == TypeComm_SansFil.Infrarouge && onReceive_Pittag_ != null)
					{
						// The frame is reversed only to build the log text with the last received
						// byte first; it is reversed back before the check.
						temp.Reverse();
						packet_recp = BitConverter.ToString(temp.ToArray()).Trim();
						packet_recp = packet_recp.Replace("-", "");
						Communication.cDebugWindow.cLogCommunication(System.Environment.NewLine + "PT - " + packet_recp);
						//si on met la condition ou l'évènement est abonné, on a pas du log dans la debugWindow (exception)
						if (Communication.onReceive_UpdateInterface_ != null)
						{
							Communication.onReceive_UpdateInterface_("PT- " + packet_recp);
						}

						temp.Reverse();
						if (Communication.Receive_PitTag_WeeTag(temp))
						{
							onReceive_Pittag_(temp);
						}
						else
						{
							// The catch below removes the packet.
							RFIDCable.Instance_.Activate_PitTag();
							throw new Exception(" - Ce n'est pas le code d'un WeeTag");
						}

					}
					else
					{
						packet_recp = BitConverter.ToString(temp.ToArray()).Trim();
						Communication.cDebugWindow.cLogCommunication(System.Environment.NewLine + "WT - " + packet_recp);
						//si on met la condition ou l'évènement est abonné, on a pas du log dans la debugWindow (exception)
						if (Communication.onReceive_UpdateInterface_ != null)
						{
							// Substring(12) drops the four ID bytes, since each byte takes three
							// characters ("XX-") in the dashed hex.
							Communication.onReceive_UpdateInterface_("WeeTag - " + packet_recp.Substring(12));
						}
						if (Communication.Receive(temp))
						{
							Console.WriteLine("Switch (cmd) = debug " + Cmd);

							// Cmd was set by Receive just above. A code with no subscribed
							// listener throws, so the catch drops the frame.
							switch (Cmd)
							{
								case 4: //ACK
									if (onReceive_Ack_ != null)
									{
										onReceive_Ack_(temp);
									}
									else
									{
										throw new Exception(" - Personne n'attendait ce message : ACK");
									}
									break;
								case 2: //DOWNLOAD
									if (onReceive_Download_ != null)
									{
										onReceive_Download_(temp);
									}
									else
									{
										throw new Exception(" - Personne n'attendait ce message : Download(Flash)");
									}
									break;
								case 5: //DOWNLOAD RAM
									if (onReceive_Download_RAM_ != null)
									{
										onReceive_Download_RAM_(temp);
									}
									else
									{
										throw new Exception(" - Personne n'attendait ce message : Download(RAM)");
									}
									break;
								case 8: //CMD_GETCALIBRATION
									if (onReceive_GetCalibration_ != null)
									{
										onReceive_GetCalibration_(temp);
									}
									else
									{
										throw new Exception(" - Personne n'attendait ce message : GetCalibration");
									}
									break;
								case 10: //CMD_GETFLASHPAGE
									if (onReceive_GetFlashPage_ != null)
									{
										onReceive_GetFlashPage_(temp);
									}
									else
									{
										throw new Exception(" - Personne n'attendait ce message : GetFlashPage");
									}
									break;
								case 6: //CMD_GETMISSIONPARAMETERS
									if (onReceive_GetMissionParameters_ != null)
									{
										onReceive_GetMissionParameters_(temp);
									}
									else
									{
										throw new Exception(" - Personne n'attendait ce message : GetMissionParameters");
									}
									break;
								case 7: //CMD_GETMISSIONRESULTS
									if (onReceive_GetMissionResults_ != null)
									{
										onReceive_GetMissionResults_(temp);
									}
									else
									{
										throw new Exception(" - Personne n'attendait ce message : GetMissionResult");
									}
									break;
				
								default:
									throw new Exception(" - Commande inconnue");
							}
						}
						else
						{
							throw new Exception(" - Packet Corrompu ?");
						}
					}
					// Set after the listener returns, so WaitReception only sees success once the
					// listener has run.
					flag_Reception = true;
				}
				else
				{
					// A frame of two bytes or fewer is removed without dispatch and without
					// setting flag_Reception.
					ReadMail();
				}
			}
			catch (Exception ex)
			{
				RemoveFirstMail();
				Communication.cDebugWindow.cLogCommunication(ex.Message);
			}
		}
	}

	private static bool monoReceiver_;

	/// <summary>
	/// Runs on the serial port's event thread or on the Mono polling thread. The first byte read is
	/// the packet length: a length above 64 discards the input buffer, and a length of 0 reads
	/// nothing more. The packet is queued and processed only while at least one reply listener is
	/// subscribed; otherwise it is only logged as RAW.
	/// </summary>
	private static void Linker_Receive(object sender, SerialDataReceivedEventArgs e)
	{
		if (Communication.flag_0x1A && Communication.Type == TypeComm_SansFil.RF)
		{
			Communication.flag_0x1A = false;
			return;
		}
		try
		{
			List<byte> list = new List<byte>();
			int num = 0;
			num = Communication.port_.ReadByte();
			if (num > 64)
			{
				Communication.port_.DiscardInBuffer();
				return;
			}
			// A length byte that arrives alone is followed by its packet in a later read.
			if (num != 0)
			{
				for (int i = 0; i < num; i++)
				{
					if (Communication.port_.BytesToRead > 0)
					{
						list.Add((byte)Communication.port_.ReadByte());
					}
					else
					{
						// When no byte is available yet, the loop stays on the same index and
						// polls again, so this thread spins until the whole packet has arrived.
						i--;
					}
				}
				Console.Write("USB port read : ");
				foreach (byte item in list)
				{
					Console.Write(item.ToString("X2") + " ");
				}
				Console.WriteLine(" ");

				if (onReceive_Ack_ != null || onReceive_Download_ != null || onReceive_Download_RAM_ != null || onReceive_GetCalibration_ != null || onReceive_GetFlashPage_ != null || onReceive_GetMissionParameters_ != null || onReceive_GetMissionResults_ != null || onReceive_Pittag_ != null)
				{
					Communication.PutMail(list);
					SerialPort_RX_Add1();
				}
				else
				{
					// Logging is skipped silently when cDebugWindow has not been set.
					try
					{
						Communication.cDebugWindow.cLogCommunication(Environment.NewLine + "RAW - " + BitConverter.ToString(list.ToArray()));
					}
					catch (System.NullReferenceException)
					{

					}
				}
			}
		}
		catch (TimeoutException ex)
		{
			// A ReadByte timeout is logged, and the bytes read so far are dropped.
			Communication.cDebugWindow.cLogCommunication(ex.Message);
		}
	}

	/// <summary>
	/// Spins until at least 15 ms have passed since the previous send, then hands the hex string to
	/// the device that matches Type. For any other type nothing is transmitted, but the send is
	/// still logged and LastSend is still updated.
	/// </summary>
	private static void Linker_Send(string Packet)
	{
		DateTime now = default(DateTime);
		TimeSpan t = default(TimeSpan);
		while (true)
		{
			now = System.DateTime.Now;
			t = (now - Communication.LastSend);
			if (t.TotalMilliseconds >= 15)
			{
				break;
			}
		}
		if (Communication.Type == TypeComm_SansFil.RF)
		{
			CC2511Dongle.Instance_.SendData(Packet);
		}
		if (Communication.Type == TypeComm_SansFil.Infrarouge)
		{
			RFIDCable.Instance_.SendData(Packet);
		}

		Communication.LastSend = System.DateTime.Now;
		Console.Write("Send packet (" + Packet + ") : ");
		Communication.cDebugWindow.cLogCommunication(Environment.NewLine + "PC - " + Packet);
		if (Communication.onReceive_UpdateInterface_ != null)
		{
			// Substring(12) drops the four ID bytes, which Send writes as "XX " each.
			Communication.onReceive_UpdateInterface_("PC - " + Packet.Substring(12));
		}
	}

	/// <summary>
	/// The caller's list itself is queued, not a copy, so changing that list later changes the
	/// queued frame.
	/// </summary>
	public static void PutMail(List<byte> newPacket)
	{
		List<byte> item = new List<byte>();
		item = newPacket;
		// The serial event thread adds while the processing thread reads and removes: each
		// mailbox access holds the mailbox's lock.
		lock (Communication.packetMailbox) Communication.packetMailbox.Add(item);
	}

	public static void ClearMail()
	{
		lock (Communication.packetMailbox) Communication.packetMailbox.Clear();
	}

	public static bool GotMail()
	{
		return Communication.packetMailbox.Count > 0;
	}

	public static int MailCount()
	{
		return Communication.packetMailbox.Count;
	}

	/// <summary>
	/// Returns and removes the head frame, or returns an empty list when the mailbox is empty.
	/// </summary>
	public static List<byte> ReadMail()
	{
		List<byte> result = new List<byte>();
		lock (Communication.packetMailbox) if (Communication.GotMail())
		{
			result = Communication.packetMailbox[0];
			Communication.packetMailbox.RemoveAt(0);
		}
		return result;
	}

	/// <summary>
	/// Needs at least one queued frame, since index 0 of an empty list throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	public static List<byte> PeekMail()
	{
		lock (Communication.packetMailbox) return Communication.packetMailbox[0];
	}

	/// <summary>
	/// Does nothing when the mailbox is empty.
	/// </summary>
	public static void RemoveFirstMail()
	{
		lock (Communication.packetMailbox) if (Communication.packetMailbox.Count > 0)
		{
			Communication.packetMailbox.RemoveAt(0);
		}
	}

	/// <summary>
	/// Sets the deadline to now plus ms; setTimeMax(500) makes stillTimeLeft return true for about
	/// the next 500 ms.
	/// </summary>
	public static void setTimeMax(uint ms)
	{
		Communication.timerStampAlarm_ = System.DateTime.Now;
		Communication.timerStampAlarm_ = Communication.timerStampAlarm_.AddMilliseconds((double)ms);
	}

	public static bool stillTimeLeft()
	{
		return Communication.timerStampAlarm_.Ticks > System.DateTime.Now.Ticks;
	}

	/// <summary>
	/// This and GetData read the packet without writing the shared Id or Data fields.
	/// </summary>
	public static uint GetID(byte[] Packet)
	{
		return BitConverter.ToUInt32(Packet, 0);
	}

	/// <summary>
	/// Returns bytes 5 to Length - 2; a 6-byte frame gives an empty list.
	/// </summary>
	public static List<byte> GetData(byte[] Packet)
	{
		List<byte> list = new List<byte>();
		for (int i = 5; i < Packet.Length - 1; i++)
		{
			list.Add(Packet[i]);
		}
		return list;
	}

	/// <summary>
	/// Sets the timing presets for RF or RFID and opens the device port when the device is
	/// detected. It then takes the device's SerialPort and attaches Linker_Receive. It returns
	/// false for any other type, and also after showing a message box when opening throws.
	/// </summary>
	public static bool Linker_init()
	{
		switch (Communication.communication_type_)
		{
			case TypeComm_SansFil.RF:
				{
					try
					{
						Communication.BaseWaitTime_Reception = 900;
						Communication.BaseWaitTime_Reception_Long = 900;
						Communication.BaseWaitTime_Reception_Court = 400;
						Communication.BaseBreathTime_BetweenCMD = 200;
						Communication.BaseWeeIDTime = 8000;
						Communication.NbrSecNoAnswerRemoveWeeTag = 35;
						if (CC2511Dongle.Instance_.UsbRFDetected_)
						{
							CC2511Dongle.Instance_.OpenPort();
						}
					}
					catch
					{
						MessageBox.Show("Access denied. Please make sure the port is free");
						return false;
					}
					// port_ is taken from the dongle even when no dongle was detected and the port
					// was not opened.
					Communication.port_ = CC2511Dongle.Instance_.PortUsbRF;
					break;
				}
			case TypeComm_SansFil.RFID:
				{
					try
					{
						Communication.BaseWaitTime_Reception = 600;
						Communication.BaseWaitTime_Reception_Long = 900;
						Communication.BaseWaitTime_Reception_Court = 400;
						Communication.BaseBreathTime_BetweenCMD = 50;
						Communication.BaseWeeIDTime = 1750;
						Communication.NbrSecNoAnswerRemoveWeeTag = 5;
						if (RFIDCable.Instance_.DetectConnectedRFIDCable())
						{
							RFIDCable.Instance_.OpenPort();
						}
						Communication.port_ = RFIDCable.Instance_.PortUsbRFID;
						break;
					}
					catch
					{
						MessageBox.Show("Access denied. Please make sure the port is free");
						return false;
					}
				}
			default:
				{
					return false;
				}
		}
		Communication.port_.DataReceived += new SerialDataReceivedEventHandler(Linker_Receive);
		// Mono never raises DataReceived: a thread hands each arrival to the same handler.
		if (System.Type.GetType("Mono.Runtime") != null && !monoReceiver_)
		{
			monoReceiver_ = true;
			new Thread(() =>
			{
				try
				{
					while (true)
					{
						if (Communication.port_.IsOpen && Communication.port_.BytesToRead > 0)
						{
							Linker_Receive(Communication.port_, null);
						}
						else
						{
							Thread.Sleep(5);
						}
					}
				}
				catch (System.IO.IOException)
				{
					// Clearing the guard lets a later Linker_init start a new polling thread after
					// the port has failed.
					monoReceiver_ = false;
				}
			}) { IsBackground = true }.Start();
		}
		return true;
	}

	public static void Linker_dispose()
	{
		Communication.port_?.Dispose();
	}

	public static void Send(string data)
	{
		Linker_Send(data);
	}

	/// <summary>
	/// Encodes the frame as two-digit hex bytes joined by spaces, the string form that Linker_Send
	/// and the devices take.
	/// </summary>
	public static void Send(uint id, byte cmd, List<byte> data)
	{
		List<byte> list = new List<byte>();
		list = Communication.Transport_Packet_Box(id, cmd, data);
		string packet = BitConverter.ToString(list.ToArray(), 0).Replace("-", " ");
		Linker_Send(packet);
	}

	public static void Send(uint id, byte cmd)
	{
		List<byte> list = new List<byte>();
		list = Communication.Transport_Packet_Box(id, cmd);
		string packet = BitConverter.ToString(list.ToArray(), 0).Replace("-", " ");
		Linker_Send(packet);
	}

	/// <summary>
	/// Sends only the ID and the raw cmd byte, with no header offset, CRC or trailer.
	/// </summary>
	public static void Strobe(uint id, byte cmd)
	{
		List<byte> list = new List<byte>();
		list.AddRange(BitConverter.GetBytes(id));
		list.Add(cmd);
		string packet = BitConverter.ToString(list.ToArray(), 0).Replace("-", " ");
		Linker_Send(packet);
	}

	public static bool WaitReception(uint ms)
	{
		return WaitReception(ms, ref flag_Reception);
	}

	/// <summary>
	/// Clears the flag first, so only a reception that completes after the call counts. It then
	/// busy-polls until the flag is set or ms milliseconds pass, and returns the flag; ms = 0
	/// returns false at once.
	/// </summary>
	public static bool WaitReception(uint ms, ref bool flag)
	{
		flag = false;
		DateTime now = default(DateTime);
		DateTime dtStart = default(DateTime);
		TimeSpan ts = default(TimeSpan);
		uint num = ms;
		dtStart = System.DateTime.Now;
		now = dtStart;
		ts = now - dtStart;
		while (!flag && (uint)ts.TotalMilliseconds < num)
		{
			now = System.DateTime.Now;
			ts = now - dtStart;
		}
		return flag;
	}

	/// <summary>
	/// Rejects packets under 6 bytes, then decodes the ID, the command and any data into the shared
	/// fields before validating. Any exception gives false.
	/// </summary>
	public static bool Receive(List<byte> packet)
	{
		try
		{
			if (packet.Count < id_nByte + stxCmd_nByte + crcEtx_nByte)
			{
				return false;
			}
			byte[] array = new byte[packet.Count];
			array = packet.ToArray();
			Communication.Transport_GetID(array);
			Communication.Transport_GetCommand(array);
			if (Communication.Transport_isPacket_contains_Data(array))
			{
				Communication.Transport_GetData(array);
			}
			return Communication.Transport_Validate_Paquet(array);
		}
		catch
		{
			return false;
		}
	}

	/// <summary>
	/// Accepts only 8-byte packets, read as one 64-bit value in BitConverter order, in which bit 63
	/// is set, bits 47 to 38 equal 124 and bits 37 to 29 equal 64.
	/// </summary>
	public static bool Receive_PitTag_WeeTag(List<byte> packet)
	{
		try
		{
			if (packet.Count != 8)
			{
				return false;
			}

			UInt64 receivedPacket = BitConverter.ToUInt64(packet.ToArray(), 0);

			Boolean BlackPitRed = Convert.ToBoolean((receivedPacket & 0x8000000000000000) >> 63);
			Int16 t1 = Convert.ToInt16((receivedPacket & 0x0000FFC000000000) >> 38);
			Int16 t2 = Convert.ToInt16((receivedPacket & 0x0000003FE0000000) >> 29);

			if (BlackPitRed == true && t1 == 124 && t2 == 64)
			{
				//on vérifie que c'est un paquet de tiple tap
				return true;
			}

			return false;
		}
		catch
		{
			return false;
		}
	}
}
