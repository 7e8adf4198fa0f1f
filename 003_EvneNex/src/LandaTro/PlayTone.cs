/*
 * Builds an 8-bit mono PCM WAV of a sine tone in memory and plays it through SoundPlayer, either
 * blocking or not. The tone fades out linearly over its length. If VolumePercent is positive, the
 * wave output volume is set first.
 */
using System;
using System.Runtime.InteropServices;
using System.Media;
using System.IO;


namespace LandaTro
{
	class PlayTone
	{
		[DllImport("coredll.dll")]
		public static extern int waveOutGetVolume(IntPtr hwo, out uint dwVolume);

		[DllImport("coredll.dll")]
		public static extern int waveOutSetVolume(IntPtr hwo, uint dwVolume);

		public static void PlayToneWAV(int ToneFreqHz, int DurationMS, int VolumePercent, bool Async)
		{
			string sGroupID = "RIFF";//RIFF
			uint dwFileLength = 0;
			string sRiffType = "WAVE";
			string sFormatChunkID = "fmt ";
			uint dwFormatChunkSize = 16;
			ushort wFormatTag = 1;
			ushort wChannels = 1;
			uint dwSamplesPerSecond = 14000;
			ushort wBitsPerSample = 8;
			ushort wBlockAlign = (ushort)(wChannels * (wBitsPerSample / 8));
			uint dwAverageBytesPerSec = dwSamplesPerSecond * wBlockAlign;
			string sDataChunkId = "data";
			uint dwDataChunkSize;

			//make the data
			uint nNumSamples = (dwSamplesPerSecond * wChannels) * (ushort)DurationMS / 1000;
			byte[] sampledata = new byte[nNumSamples];
			int ToneAmplitude = 127;
			int ToneOffset = 128;
			// This is the phase step per sample in radians. A 1000 Hz tone gives 2π·1000/14000,
			// about 0.449.
			double tdelta = 2 * Math.PI * ToneFreqHz / (dwSamplesPerSecond * wChannels);
			double amplitude;
			uint idx = 0;
			while (idx < nNumSamples - 1)
			{
				//fade out
				amplitude = ((double)(ToneAmplitude * (nNumSamples - idx))) / nNumSamples;
				for (int i = 0; i < wChannels; i++)
				{
					// The sine value is offset by 128, so samples stay within 1..255, which 8-bit
					// unsigned PCM needs.
					sampledata[idx + i] = Convert.ToByte((amplitude * Math.Sin(idx * tdelta)) + ToneOffset);
				}
				idx += wChannels;
			}

			dwDataChunkSize = (uint)(sampledata.Length * (wBitsPerSample / 8)); // count in bytes of the data
			// This is the RIFF size: the "WAVE" tag, plus the fmt chunk with its 8-byte header,
			// plus the data chunk with its header. For 7000 samples it is 4 + 24 + 7008 = 7036.
			dwFileLength = 4 + (8 + dwFormatChunkSize) + (8 + dwDataChunkSize);

			using (Stream mStrm = new MemoryStream())
			{
				using (BinaryWriter writer = new BinaryWriter(mStrm))
				{
					writer.Write(sGroupID.ToCharArray());
					writer.Write(dwFileLength);
					writer.Write(sRiffType.ToCharArray());
					writer.Write(sFormatChunkID.ToCharArray());
					writer.Write(dwFormatChunkSize);
					writer.Write(wFormatTag);
					writer.Write(wChannels);
					writer.Write(dwSamplesPerSecond);
					writer.Write(dwAverageBytesPerSec);
					writer.Write(wBlockAlign);
					writer.Write(wBitsPerSample);
					writer.Write(sDataChunkId.ToCharArray());
					writer.Write(dwDataChunkSize);
					foreach (byte cSample in sampledata)
					{
						writer.Write(cSample);
					}

					if (VolumePercent > 0)
					{
						int vol = 0xFFFF * VolumePercent / 100;
						// The same level goes in the low and high words, so the left and right
						// channels match. At 50% the value is 0x7FFF in each word.
						uint newVolume = (uint)(((vol & 0xFFFF) | (vol << 16)));
						waveOutSetVolume(IntPtr.Zero, newVolume);
					}

					using (SoundPlayer player = new SoundPlayer(mStrm))
					{
						// The writer leaves the stream positioned at its end, so it must be
						// rewound before the player reads the WAV.
						player.Stream.Seek(0, SeekOrigin.Begin);

						if (Async)
						{
							player.Play();
						}
						else
						{
							player.PlaySync();
						}
					}
				}
			}
		}
	}
}
