// Stand-in for the Unity engine: scene objects, components, assets, maths, random numbers,
// resource loading and the Android Java bridge, reduced to what the game scripts use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine{
	public class Object{
		public string name { get; set; }
	}

	public class Sprite : Object{
	}

	public class AudioClip : Object{
	}

	public class Material : Object{
	}

	public class TextAsset : Object{
		public byte[] bytes { get; }

		public TextAsset(string name, byte[] bytes){
			this.name = name;
			this.bytes = bytes;
		}
	}

	public class GameObject : Object{
		static readonly List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();

		/// <summary>Stand-in only: every GameObject created, in creation order.</summary>
		public static IReadOnlyList<GameObject> All => scene;

		public Transform transform { get; } = new Transform();
		public bool activeSelf { get; private set; } = true;
		public IReadOnlyList<Component> Components => components;

		public GameObject() : this(null){
		}

		public GameObject(string name){
			this.name = name;
			scene.Add(this);
		}

		/// <summary>Stand-in only: empties the scene list before a host builds a new scene.</summary>
		public static void ClearScene(){
			scene.Clear();
		}

		public void SetActive(bool value){
			activeSelf = value;
		}

		/// <summary>
		/// Inactive objects are found too, unlike Unity's GameObject.Find, which returns only
		/// active ones.
		/// </summary>
		public static GameObject Find(string name){
			foreach(GameObject go in scene){
				if(go.name == name)return go;
			}
			return null;
		}

		public T GetComponent<T>() where T : Component{
			foreach(Component c in components){
				if(c is T t)return t;
			}
			return null;
		}

		/// <summary>
		/// No Awake or OnEnable runs on the new component here, unlike Unity.
		/// </summary>
		public T AddComponent<T>() where T : Component, new(){
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>
		/// A name that no component has is skipped silently here, while Unity by default logs an
		/// error when no receiver is found.
		/// </summary>
		public void SendMessage(string methodName, object value){
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			foreach(Component c in components.ToArray()){
				for(Type t = c.GetType(); t != null; t = t.BaseType){
					MethodInfo m = null;
					foreach(MethodInfo candidate in t.GetMethods(flags | BindingFlags.DeclaredOnly)){
						if(candidate.Name == methodName && candidate.GetParameters().Length == 1){
							m = candidate;
							break;
						}
					}
					if(m != null){
						m.Invoke(c, new object[]{ value });
						break;
					}
				}
			}
		}
	}

	public class Component : Object{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject?.transform;
	}

	public class MonoBehaviour : Component{
	}

	public class Transform{
		Vector3 pos;

		public Vector3 position{
			get { return pos; }
			set { pos = value; }
		}

		// There is no hierarchy, so the local position is the same value as the position.
		public Vector3 localPosition{
			get { return pos; }
			set { pos = value; }
		}

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
	}

	public class SpriteRenderer : Component{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1, 1);
		public Material material { get; set; }
		public int sortingOrder { get; set; }

		public SpriteRenderer(){
		}
	}

	public class AudioSource : Component{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1;
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true until Stop here, while in Unity it turns false once a non-looping
		/// clip ends.
		/// </summary>
		public void Play(){
			isPlaying = true;
		}

		public void Stop(){
			isPlaying = false;
		}
	}

	public class GUIText : Component{
		public string text { get; set; }
	}

	public struct Color{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Vector2{
		public float x, y;

		public Vector2(float x, float y){
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3{
		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3(float x, float y){
			this.x = x;
			this.y = y;
			this.z = 0;
		}
	}

	public static class Mathf{
		public static float Sin(float f){ return (float)Math.Sin(f); }
		public static float Cos(float f){ return (float)Math.Cos(f); }
		public static float Atan2(float y, float x){ return (float)Math.Atan2(y, x); }
		public static float Pow(float f, float p){ return (float)Math.Pow(f, p); }

		public static int Clamp(int value, int min, int max){
			if(value < min)return min;
			if(value > max)return max;
			return value;
		}

		public static float Clamp(float value, float min, float max){
			if(value < min)return min;
			if(value > max)return max;
			return value;
		}
	}

	public static class Random{
		static System.Random rng = new System.Random();

		public static float value => (float)rng.NextDouble();

		/// <summary>Max is exclusive; returns min when max &lt;= min.</summary>
		public static int Range(int min, int max){
			if(max <= min)return min;
			return rng.Next(min, max);
		}

		/// <summary>Both ends inclusive.</summary>
		public static float Range(float min, float max){
			double t = rng.Next(0, int.MaxValue) / (double)(int.MaxValue - 1);
			return (float)(min + (max - min) * t);
		}

		/// <summary>Reseeds the shared generator.</summary>
		public static void InitState(int seed){
			rng = new System.Random(seed);
		}
	}

	public static class Resources{
		const int SpriteFrames = 64;

		/// <summary>A TextAsset from Assets/Resources/&lt;path&gt;.bytes under the program folder, or null.</summary>
		public static Object Load(string path){
			return LoadText(path);
		}

		public static T Load<T>(string path) where T : Object{
			if(typeof(T) == typeof(TextAsset))return LoadText(path) as T;
			// Other types give a blank object named by the path and never null, while Unity
			// returns null when no asset is at the path.
			return Blank<T>(path);
		}

		public static T[] LoadAll<T>(string path) where T : Object{
			// This always gives 64 blank sprites, whatever the path, while Unity returns the
			// sprites actually in the asset.
			if(typeof(T) == typeof(Sprite)){
				T[] frames = new T[SpriteFrames];
				for(int i = 0; i < SpriteFrames; i++){
					frames[i] = Blank<T>(path + "_" + i);
				}
				return frames;
			}
			return new T[]{ Load<T>(path) };
		}

		public static void UnloadUnusedAssets(){
		}

		static TextAsset LoadText(string path){
			string file = Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", path + ".bytes");
			if(!File.Exists(file))return null;
			return new TextAsset(path, File.ReadAllBytes(file));
		}

		static T Blank<T>(string name) where T : Object{
			T o = (T)Activator.CreateInstance(typeof(T));
			o.name = name;
			return o;
		}
	}

	/// <summary>Stands in for the Java bridge; every construction and call prints one line.</summary>
	public class AndroidJavaObject{
		protected readonly string className;

		public AndroidJavaObject(string className, params object[] args){
			this.className = className;
			Console.WriteLine("Android: new " + className);
		}

		public void Call(string methodName, params object[] args){
			Console.WriteLine("Android: " + ShortName + ".Call " + methodName);
		}

		protected string ShortName{
			get{
				int dot = className.LastIndexOf('.');
				return dot < 0 ? className : className.Substring(dot + 1);
			}
		}
	}

	public class AndroidJavaClass : AndroidJavaObject{
		public AndroidJavaClass(string className) : base(className){
		}

		public T GetStatic<T>(string fieldName){
			if(typeof(T) == typeof(AndroidJavaObject))return (T)(object)new AndroidJavaObject(fieldName);
			// Any type but AndroidJavaObject gives its default here, while Unity reads the Java
			// static field.
			return default(T);
		}

		public void CallStatic(string methodName, params object[] args){
			// The arguments follow, all but the activity, so the icon ads' places show.
			Console.WriteLine("Android: " + ShortName + ".CallStatic " + methodName + string.Concat(Array.ConvertAll(Array.FindAll(args, a => !(a is AndroidJavaObject)), a => " " + a)));
		}
	}
}
