using System;
using System.IO;
using System.Media;

namespace MART_PDA_CE50
{
	/// <summary>
	/// 알림음 재생 (\Windows\*.wav). 사운드 파일이나 장치가 없으면 소리 없이 넘어간다.
	/// </summary>
	public class Sound
	{
		private string wavPath;

		public Sound(string wavPath)
		{
			this.wavPath = wavPath;
		}

		public void Play()
		{
			if (!File.Exists(wavPath)) return;

			try
			{
				SoundPlayer player = new SoundPlayer(wavPath);
				player.Play();
			}
			catch { }
		}
	}
}
