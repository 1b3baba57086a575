// Stand-in for the Mobile Movie Texture plug-in's MMT.MobileMovieTexture (its MobileMovieManager is in
// src/MMT). There is no decoder: a clip plays no frames, so a single play ends on the next frame, a
// looping one (LoopCount < 0) runs until Stop or until StopTime seconds have passed, and each end fires
// onFinished.
using UnityEngine;

namespace MMT
{
	public class MobileMovieTexture : MonoBehaviour
	{
		public delegate void OnFinished(MobileMovieTexture sender);

		public event OnFinished onFinished;

		string m_path;
		bool m_playAutomatically = true;
		int m_loopCount = -1;
		float m_stopTime = -1f;
		bool m_playing;
		float m_playTime;

		public string Path
		{
			get { return m_path; }
			set { m_path = value; }
		}

		public bool PlayAutomatically
		{
			get { return m_playAutomatically; }
			set { m_playAutomatically = value; }
		}

		// How many times the clip plays; -1 for ever.
		public int LoopCount
		{
			get { return m_loopCount; }
			set { m_loopCount = value; }
		}

		// Seconds after which playing stops; -1 for none.
		public float StopTime
		{
			get { return m_stopTime; }
			set { m_stopTime = value; }
		}

		public bool IsPlaying
		{
			get { return m_playing; }
		}

		void Start()
		{
			if (m_playAutomatically)
			{
				Play();
			}
		}

		public void Play()
		{
			m_playing = true;
			m_playTime = 0f;
		}

		public void Stop()
		{
			m_playing = false;
		}

		void Update()
		{
			if (!m_playing)
			{
				return;
			}
			m_playTime += Time.deltaTime;
			bool timeUp = m_stopTime > 0f && m_playTime >= m_stopTime;
			if (m_loopCount >= 0 || timeUp)
			{
				m_playing = false;
				if (onFinished != null)
				{
					onFinished(this);
				}
			}
		}
	}
}
