using System;
using System.IO;
using System.Linq;
using System.Media;

namespace AlroVik{
	/// <summary>
	/// The program's sound interface: the 256 sample slots, their lengths, their keys and their
	/// playback through System.Media.SoundPlayer.
	/// </summary>
	public class dsInterface{
		// An empty string marks a free slot.
		public static string[] sampleLocations = Enumerable.Repeat("", 256).ToArray();
		// The highest slot loaded so far.
		public static int loadedSamples = 0;
		private static SoundPlayer[] players = new SoundPlayer[256];
		private static float[] lengths = new float[256];
		// The key value assigned to each slot, 0 for none.
		private static int[] sampleKeys = new int[256];

		/// <summary>
		/// Loads a RIFF/WAVE PCM file into the slot. Returns "" or the reason it was refused.
		/// </summary>
		public static string loadSample(string fileName, int slot){
			try{
				byte[] wave = File.ReadAllBytes(fileName);
				if(wave.Length < 12 || System.Text.Encoding.ASCII.GetString(wave, 0, 4) != "RIFF"
					|| System.Text.Encoding.ASCII.GetString(wave, 8, 4) != "WAVE"){
					return "The file is not a RIFF/WAVE file.";
				}
				int format = 0, bytesPerSecond = 0, bits = 0, dataStart = 0, dataBytes = 0;
				for(int pos = 12; pos + 8 <= wave.Length; pos += 8 + BitConverter.ToInt32(wave, pos + 4)){
					string chunk = System.Text.Encoding.ASCII.GetString(wave, pos, 4);
					if(chunk == "fmt " && pos + 24 <= wave.Length){
						format = BitConverter.ToInt16(wave, pos + 8);
						bytesPerSecond = BitConverter.ToInt32(wave, pos + 16);
						bits = BitConverter.ToInt16(wave, pos + 22);
					}else if(chunk == "data"){
						dataStart = pos + 8;
						dataBytes = Math.Min(BitConverter.ToInt32(wave, pos + 4), wave.Length - pos - 8);
						break;
					}
				}
				if(format != 1 || bytesPerSecond <= 0){
					return "The file is not PCM wave data.";
				}
				if(dataBytes <= 0){
					return "The file holds no sound data, it is too small.";
				}
				// Mono's player stops up to one ALSA period (at most half a second) short of the end,
				// so the player gets the data followed by a second of silence.
				byte[] sound = new byte[dataStart + dataBytes + bytesPerSecond];
				Array.Copy(wave, sound, dataStart + dataBytes);
				for(int a = dataStart + dataBytes; a < sound.Length; a++){
					sound[a] = (byte)(bits == 8 ? 128 : 0);
				}
				BitConverter.GetBytes(sound.Length - 8).CopyTo(sound, 4);
				BitConverter.GetBytes(dataBytes + bytesPerSecond).CopyTo(sound, dataStart - 4);
				SoundPlayer player = new SoundPlayer(new MemoryStream(sound));
				player.Load();
				players[slot] = player;
				lengths[slot] = (float)dataBytes / bytesPerSecond;
				if(slot > loadedSamples){
					loadedSamples = slot;
				}
				return "";
			}catch(Exception error){
				return error.Message;
			}
		}

		/// <summary>
		/// The sample's length in seconds, 0 for a free slot.
		/// </summary>
		public static float getLength(int slot){
			return lengths[slot];
		}

		public static void play(int slot){
			players[slot].Play();
		}

		/// <summary>
		/// Gives the sample this key. A key plays one sample, so it is taken from any other.
		/// </summary>
		public static void setKey(int slot, int keyValue){
			for(int a = 0; a < 256; a++){
				if(sampleKeys[a] == keyValue){
					sampleKeys[a] = 0;
				}
			}
			sampleKeys[slot] = keyValue;
		}

		public static int getKeySample(int keyValue){
			for(int a = 0; a < 256; a++){
				if(keyValue != 0 && sampleKeys[a] == keyValue){
					return a;
				}
			}
			return -1;
		}

		public static void playKey(int keyValue){
			int sample = getKeySample(keyValue);
			if(sample != -1){
				play(sample);
			}
		}
	}
}
