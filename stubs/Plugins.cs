// Stand-ins for the device plug-ins: ScreenshotManager (writes a blank picture of the screen's size,
// as no renderer runs here), SA_Singleton with AndroidNotificationManager (keeps the pending local
// notifications, standing in for the device's notification service) and SocialConector (stands in
// for the share sheet and prints what would be shared).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using UnityEngine;

public static class ScreenshotManager {
	/// <summary>
	/// After the frame, writes fileName.png into the album's folder in the pictures folder.
	/// </summary>
	public static IEnumerator Save (string fileName, string albumName, bool callback) {
		yield return null;
		string pictures = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures, Environment.SpecialFolderOption.DoNotVerify);
		string folder = Path.Combine(pictures, albumName);
		Directory.CreateDirectory(folder);
		string path = Path.Combine(folder, fileName + ".png");
		File.WriteAllBytes(path, BlankPng(Screen.width, Screen.height));
		Debug.Log("ScreenshotManager: saved " + path);
	}

	static byte[] BlankPng (int width, int height) {
		MemoryStream pixels = new MemoryStream();
		using(ZLibStream z = new ZLibStream(pixels, CompressionLevel.Fastest, true)){
			byte[] row = new byte[1 + width * 3];
			for(int y = 0; y < height; y++){
				z.Write(row);
			}
		}
		MemoryStream png = new MemoryStream();
		png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
		Chunk(png, "IHDR", BigEndian(width).Concat(BigEndian(height)).Concat(new byte[] { 8, 2, 0, 0, 0 }).ToArray());
		Chunk(png, "IDAT", pixels.ToArray());
		Chunk(png, "IEND", new byte[0]);
		return png.ToArray();
	}

	static void Chunk (Stream png, string type, byte[] data) {
		byte[] body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
		uint crc = 0xFFFFFFFF;
		foreach(byte b in body){
			crc ^= b;
			for(int k = 0; k < 8; k++){
				crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
		}
		png.Write(BigEndian(data.Length));
		png.Write(body);
		png.Write(BigEndian((int)~crc));
	}

	static byte[] BigEndian (int value) {
		return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
	}
}

/// <summary>
/// One instance a type, on an object of its own that survives level loads.
/// </summary>
public abstract class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour, new() {
	static T mInstance;

	public static T instance {
		get {
			if(mInstance == null || mInstance.gameObject.destroyed){
				GameObject holder = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(holder);
				mInstance = holder.AddComponent<T>();
			}
			return mInstance;
		}
	}
}

public class AndroidNotificationManager : SA_Singleton<AndroidNotificationManager> {
	/// <summary>
	/// The notifications not yet shown: title, message and the game time at which each is due.
	/// </summary>
	public readonly List<(string title, string message, float due)> pending = new List<(string, string, float)>();

	public int ScheduleLocalNotification (string title, string message, int seconds) {
		pending.Add((title, message, Time.realtimeSinceStartup + seconds));
		return pending.Count;
	}

	public void CancelAllLocalNotifications () {
		pending.Clear();
	}
}

public static class SocialConector {
	public enum ServiceType { Twitter }

	public static void PostMessage (ServiceType service, string message) {
		Debug.Log("SocialConector: " + service + ": " + message);
	}
}
