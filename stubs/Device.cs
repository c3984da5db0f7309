// Stand-in for the device side of UnityEngine: the Android Java bridge (java/util/Locale only, which
// follows the current culture), iPhoneSettings.model (set by the host) and Social's sign-in, which
// always fails: there is no Game Center here.
using System;
using System.Globalization;

namespace UnityEngine {

	public class AndroidJavaObject : IDisposable {
		internal readonly string className;

		internal AndroidJavaObject (string className) {
			this.className = className;
		}

		public T Call<T> (string methodName) {
			if(className == "java/util/Locale" && methodName == "getLanguage"){
				return (T)(object)CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
			}
			throw new NotSupportedException(className + "." + methodName + " is not in the stand-in");
		}

		// No Java reference is held here, so there is nothing to release.
		public void Dispose () {
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base(className) {
		}

		public T CallStatic<T> (string methodName) {
			if(className == "java/util/Locale" && methodName == "getDefault"){
				return (T)(object)new AndroidJavaObject(className);
			}
			throw new NotSupportedException(className + "." + methodName + " is not in the stand-in");
		}
	}

	public static class iPhoneSettings {
		public static string model {
			get { return Host.model; }
		}
	}

	public static class Social {
		public static readonly LocalUser localUser = new LocalUser();
	}

	public sealed class LocalUser {
		public void Authenticate (Action<bool> callback) {
			callback(false);
		}
	}
}
