// A plain stand-in for the Unity engine, which is not on these machines and is not rebuilt:
// its value types, time, randomness and sound (with no sound device).
namespace UnityEngine {
	
	public struct Vector3 {
		
		public float x;
		public float y;
		public float z;
		
		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}
		
		public static Vector3 operator +(Vector3 a, Vector3 b){
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
		
		public override string ToString(){
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}
	
	/// <summary>
	/// Rotations are handed on, never worked out.
	/// </summary>
	public struct Quaternion {
	}
	
	public static class Time {
		/// <summary>
		/// The seconds of the frame running now, set by Engine.Frame.
		/// </summary>
		public static float deltaTime;
	}
	
	public static class Random {
		
		private static System.Random Source = new System.Random();
		
		/// <summary>
		/// The int form leaves its maximum out.
		/// </summary>
		public static int Range(int min, int max){
			return Source.Next(min, max);
		}
		
		public static float Range(float min, float max){
			return min + ((float)Source.NextDouble() * (max - min));
		}
	}
	
	public class AudioClip : Object {
	}
	
	public class AudioSource : Component {
		
		public AudioClip clip;
		public bool loop;
		
		/// <summary>
		/// With no sound device, writes the clip's name to standard output.
		/// </summary>
		public void Play(){
			System.Console.WriteLine("plays " + clip.name + (loop ? ", looped" : ""));
		}
	}
}
