// ZPlay.cs - a plain stand-in for the libZPlay sound player (a native Windows DLL), which can't
// run here. It offers only the members MusicForm calls. OpenFile opens the file and, for a
// RIFF/WAVE file, reads its length, sampling rate and channel number from the header; the player
// keeps the play/stop state, position and the master volume. It sounds nothing.
using System;
using System.IO;
using System.Text;

namespace libZPlay
{
	/// <summary>Messages named by TCallbackFunc. This stand-in never sends them.</summary>
	public enum TCallbackMessage
	{
		MsgStop = 1,
		MsgPlay = 2,
		MsgNextSong = 4,
		MsgStreamNeedMoreData = 8,
	}

	public class ZPlay
	{
		bool open, playing;
		TStreamInfo info;
		TStreamTime position;
		int left = 100, right = 100; // master volume, 0..100 per side

		/// <summary>True between PlayLoop and StopPlayback (or the next OpenFile).</summary>
		public bool IsPlaying => playing;

		public ZPlay() { }

		/// <summary>Opens fileName; false (no exception) if it can't be opened or its WAV header is cut short.</summary>
		public bool OpenFile(string fileName, TStreamFormat format)
		{
			StopPlayback();
			open = false;
			info = new TStreamInfo();
			try
			{
				using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
					ReadWave(new BinaryReader(fs));
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException
				|| e is ArgumentException || e is NotSupportedException)
			{
				return false;
			}
			open = true;
			return true;
		}

		// Reads the fmt and data chunks of a RIFF/WAVE file; anything else leaves length 0.
		void ReadWave(BinaryReader r)
		{
			Stream s = r.BaseStream;
			if (s.Length < 12 || Tag(r) != "RIFF") return;
			r.ReadUInt32();
			if (Tag(r) != "WAVE") return;
			int channels = 0, rate = 0, bits = 0, byteRate = 0, blockAlign = 0;
			long dataSize = -1;
			while (s.Position + 8 <= s.Length)
			{
				string id = Tag(r);
				long size = r.ReadUInt32();
				long next = s.Position + size + (size & 1);
				if (id == "fmt " && size >= 16)
				{
					r.ReadUInt16(); // format tag
					channels = r.ReadUInt16();
					rate = r.ReadInt32();
					byteRate = r.ReadInt32();
					blockAlign = r.ReadUInt16();
					bits = r.ReadUInt16();
				}
				else if (id == "data")
				{
					dataSize = Math.Min(size, s.Length - s.Position); // a truncated file plays what it has
					break;
				}
				s.Position = next;
			}
			if (rate <= 0 || channels <= 0 || dataSize < 0) return;
			info.SamplingRate = rate;
			info.ChannelNumber = channels;
			info.Bitrate = byteRate * 8 / 1000;
			int frame = blockAlign > 0 ? blockAlign : channels * Math.Max(1, bits / 8);
			info.Length = FromSamples((ulong)(dataSize / frame), rate);
		}

		static string Tag(BinaryReader r) => Encoding.ASCII.GetString(r.ReadBytes(4));

		static TStreamTime FromSamples(ulong samples, int rate)
		{
			ulong ms = samples * 1000 / (ulong)rate;
			var t = new TStreamTime { samples = (uint)samples, ms = (uint)ms, sec = (uint)(ms / 1000) };
			t.hms.hour = (uint)(ms / 3600000);
			t.hms.minute = (uint)(ms / 60000 % 60);
			t.hms.second = (uint)(ms / 1000 % 60);
			t.hms.millisecond = (uint)(ms % 1000);
			return t;
		}

		public bool StopPlayback()
		{
			playing = false;
			position = new TStreamTime();
			return true;
		}

		public bool GetPosition(ref TStreamTime pos)
		{
			pos = position;
			return true;
		}

		public bool GetStreamInfo(ref TStreamInfo streamInfo)
		{
			streamInfo = info;
			return true;
		}

		/// <summary>
		/// Marks playing from startTime. The end time, the time formats, the number of cycles and
		/// continuePlaying only matter to a player that sounds.
		/// </summary>
		public bool PlayLoop(TTimeFormat startFormat, ref TStreamTime startTime, TTimeFormat endFormat,
			ref TStreamTime endTime, uint numberOfCycles, bool continuePlaying)
		{
			if (!open) return false;
			position = startTime;
			playing = true;
			return true;
		}

		public bool SetMasterVolume(int leftVolume, int rightVolume)
		{
			left = Math.Max(0, Math.Min(100, leftVolume));
			right = Math.Max(0, Math.Min(100, rightVolume));
			return true;
		}
	}
}
