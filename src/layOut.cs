using System;

namespace AlroVik{
	/// <summary>
	/// The laid blocks, index for index with frmLaydown's labels: each block's sample and its
	/// timeline position.
	/// </summary>
	public class layOut{
		private static int maxNumOfPlays = 5000;
		// Row tops of the five tracks.
		public static int[] rowOffset = {32, 80, 128, 176, 224};
		private static int[] samples = new int[maxNumOfPlays];
		private static int[] ticks = new int[maxNumOfPlays];
		private static int savedPositions = 0;

		public static void setPlay(int sample, int index, int tick){
			samples[index] = sample;
			ticks[index] = tick;
			if(index >= savedPositions){
				savedPositions = index + 1;
			}
		}

		public static int getSavedPositions(){
			return savedPositions;
		}

		public static int getSample(int index){
			return samples[index];
		}

		public static int getTick(int index){
			return ticks[index];
		}

		public static void setTick(int index, int tick){
			ticks[index] = tick;
		}
	}
}
