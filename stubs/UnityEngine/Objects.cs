// A plain stand-in for the Unity engine, which is not on these machines and is not rebuilt:
// only what the game's scripts and the host (example/) call, with no renderer.
namespace UnityEngine {
	
	public class Object {
		
		public string name;
		
		/// <summary>
		/// Clones a GameObject with its components and their field values into the scene; the
		/// clone's renderer gets its own material.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation){
			GameObject go_Original = (GameObject)original;
			GameObject go_Clone = new GameObject(go_Original.name + "(Clone)");
			go_Clone.tag = go_Original.tag;
			go_Clone.active = go_Original.active;
			go_Clone.LScomponents.Clear();
			foreach (Component Item in go_Original.LScomponents){
				go_Clone.LScomponents.Add(Item.CloneFor(go_Clone));
			}
			go_Clone.transform.position = position;
			go_Clone.transform.rotation = rotation;
			return go_Clone;
		}
		
		/// <summary>
		/// Takes the object out of the scene; an object already destroyed is let be.
		/// </summary>
		public static void Destroy(Object obj){
			Engine.objects.Remove((GameObject)obj);
		}
	}
	
	public class GameObject : Object {
		
		public bool active = true;
		public string tag = "Untagged";
		internal System.Collections.Generic.List<Component> LScomponents = new System.Collections.Generic.List<Component>();
		
		/// <summary>
		/// A new object stands in the scene with a Transform.
		/// </summary>
		public GameObject(string name){
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		
		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		
		public T GetComponent<T>() where T : Component {
			foreach (Component Item in LScomponents){
				if (Item is T){ return (T)Item; }
			}
			return null;
		}
		
		public T AddComponent<T>() where T : Component, new() {
			T Item = new T();
			Item.gameObject = this;
			LScomponents.Add(Item);
			return Item;
		}
	}
	
	public class Component : Object {
		
		public GameObject gameObject;
		
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		
		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
		
		internal virtual Component CloneFor(GameObject go_Owner){
			Component Item = (Component)MemberwiseClone();
			Item.gameObject = go_Owner;
			return Item;
		}
	}
	
	/// <summary>
	/// Awake, Start and Update are found by name, as the engine does.
	/// </summary>
	public class MonoBehaviour : Component {
	}
	
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
	}
	
	public class Texture : Object {
	}
	
	public class Material : Object {
		public Texture mainTexture;
	}
	
	public class Renderer : Component {
		
		public Material material = new Material();
		
		internal override Component CloneFor(GameObject go_Owner){
			Renderer Item = (Renderer)base.CloneFor(go_Owner);
			Item.material = new Material();
			Item.material.mainTexture = material.mainTexture;
			return Item;
		}
	}
	
	public class GUIText : Component {
		public string text;
	}
	
	/// <summary>
	/// The scene and its frames, which the host runs.
	/// </summary>
	public static class Engine {
		
		public static readonly System.Collections.Generic.List<GameObject> objects = new System.Collections.Generic.List<GameObject>();
		private static System.Collections.Generic.HashSet<MonoBehaviour> HSawoken = new System.Collections.Generic.HashSet<MonoBehaviour>();
		private static System.Collections.Generic.HashSet<MonoBehaviour> HSstarted = new System.Collections.Generic.HashSet<MonoBehaviour>();
		
		/// <summary>
		/// One frame of deltaTime seconds: as on a scene load, every new behaviour of a shown object
		/// wakes before any starts, and starts before its first Update; then Update runs on every
		/// behaviour of a shown object, and the frame's input presses are let go.
		/// </summary>
		public static void Frame(float deltaTime){
			Time.deltaTime = deltaTime;
			System.Collections.Generic.List<MonoBehaviour> LSbehaviours = new System.Collections.Generic.List<MonoBehaviour>();
			foreach (GameObject go_Item in objects){
				if (go_Item.active == true){
					foreach (Component Item in go_Item.LScomponents){
						if (Item is MonoBehaviour){ LSbehaviours.Add((MonoBehaviour)Item); }
					}
				}
			}
			foreach (MonoBehaviour Item in LSbehaviours){
				if (HSawoken.Add(Item)){ Call(Item, "Awake"); }
			}
			foreach (MonoBehaviour Item in LSbehaviours){
				if (HSstarted.Add(Item)){ Call(Item, "Start"); }
			}
			foreach (MonoBehaviour Item in LSbehaviours){
				if ((Item.gameObject.active == true) && objects.Contains(Item.gameObject)){ Call(Item, "Update"); }
			}
			Input.mouseButtonDown = -1;
			Input.buttonDown = null;
		}
		
		private static void Call(MonoBehaviour Item, string MethodName){
			System.Reflection.MethodInfo Method = Item.GetType().GetMethod(MethodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			if (Method != null){ Method.Invoke(Item, null); }
		}
	}
}
