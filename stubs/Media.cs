// Stand-in for UnityEngine's Animation, AudioSource and GUIText: they keep what plays and what they
// show, with no renderer or sound output behind them.
using System.Linq;

namespace UnityEngine {

	public enum QueueMode { CompleteOthers }

	public sealed class Animation : Behaviour {
		/// <summary>
		/// The default clip's name, set by the host (Unity holds an AnimationClip here).
		/// </summary>
		public string clip;

		/// <summary>
		/// The clip that plays, then those queued after it, in order. Clips have no length here, so
		/// none of them ends.
		/// </summary>
		public string[] queue = new string[0];

		public bool Play () {
			return clip != null && Play(clip);
		}

		public bool Play (string animation) {
			queue = new[] { animation };
			return true;
		}

		public void PlayQueued (string animation, QueueMode mode) {
			queue = queue.Append(animation).ToArray();
		}

		public bool IsPlaying (string name) {
			return queue.Length > 0 && queue[0] == name;
		}
	}

	public sealed class AudioSource : Behaviour {
		public float pitch = 1;

		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}
	}

	public sealed class GUIText : Behaviour {
		public string text;
	}
}
