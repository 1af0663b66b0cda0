using UnityEngine;

namespace MidaRo {
	/// <summary>
	/// Shows one of its frames at a time, the next each frameTime seconds while playing.
	/// </summary>
	public class SequenceFrameAnim : MonoBehaviour {
		public GameObject[] frames;
		public float frameTime = 0.1f;
		private bool playing;
		private int index;
		private float timer;

		public void PlayOrStop(bool play) {
			playing = play;
			if (play) {
				index = 0;
				timer = 0;
				ShowFrame();
			}
		}

		void Update() {
			if (!playing) {
				return;
			}
			timer += Time.deltaTime;
			if (timer >= frameTime) {
				timer -= frameTime;
				index = (index + 1) % frames.Length;
				ShowFrame();
			}
		}

		void ShowFrame() {
			for (int i = 0; i < frames.Length; i++) {
				frames[i].SetActive(i == index);
			}
		}

		public void GODestroy() {
			Destroy(gameObject);
		}
	}
}
