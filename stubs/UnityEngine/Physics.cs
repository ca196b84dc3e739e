// A plain stand-in for the Unity engine, which is not on these machines and is not rebuilt:
// the pointer and what it finds, as the host sets them for each frame.
namespace UnityEngine {
	
	public static class Input {
		
		public static Vector3 mousePosition;
		/// <summary>
		/// The mouse button and the input button pressed in the coming frame (-1 and null for none).
		/// </summary>
		public static int mouseButtonDown = -1;
		public static string buttonDown;
		
		public static bool GetMouseButtonDown(int button){
			return button == mouseButtonDown;
		}
		
		public static bool GetButtonDown(string buttonName){
			return buttonName == buttonDown;
		}
	}
	
	public struct Ray {
		
		public Vector3 origin;
		public Vector3 direction;
		
		public Ray(Vector3 origin, Vector3 direction){
			this.origin = origin;
			this.direction = direction;
		}
	}
	
	public struct RaycastHit {
		public Collider collider;
	}
	
	/// <summary>
	/// A box of the given size around its object's position.
	/// </summary>
	public class Collider : Component {
		public Vector3 size;
	}
	
	public class Camera : Component {
		
		/// <summary>
		/// The camera of the shown object tagged MainCamera.
		/// </summary>
		public static Camera main {
			get {
				foreach (GameObject go_Item in Engine.objects){
					if ((go_Item.active == true) && (go_Item.tag == "MainCamera") && (go_Item.GetComponent<Camera>() != null)){ return go_Item.GetComponent<Camera>(); }
				}
				return null;
			}
		}
		
		/// <summary>
		/// The pointer at screen point (x, y) casts from (x, y, the camera's z) straight ahead along z.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position){
			return new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0f, 0f, 1f));
		}
	}
	
	public static class Physics {
		
		/// <summary>
		/// Finds the nearest collider of a shown object that the ray meets within maxDistance.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance){
			hitInfo = new RaycastHit();
			float fl_Nearest = maxDistance;
			float[] AR_Origin = {origin.x, origin.y, origin.z};
			float[] AR_Direction = {direction.x, direction.y, direction.z};
			foreach (GameObject go_Item in Engine.objects){
				Collider Box = go_Item.GetComponent<Collider>();
				if ((go_Item.active == false) || (Box == null)){ continue; }
				Vector3 Centre = go_Item.transform.position;
				float[] AR_Centre = {Centre.x, Centre.y, Centre.z};
				float[] AR_Size = {Box.size.x, Box.size.y, Box.size.z};
				// Slab test: the ray's stretch inside the box on every axis at once.
				float fl_Enter = 0f;
				float fl_Leave = fl_Nearest;
				for (int Axis = 0; (Axis < 3) && (fl_Enter <= fl_Leave); Axis++){
					float fl_Low = AR_Centre[Axis] - (AR_Size[Axis] / 2f) - AR_Origin[Axis];
					float fl_High = AR_Centre[Axis] + (AR_Size[Axis] / 2f) - AR_Origin[Axis];
					if (AR_Direction[Axis] == 0f){
						if ((fl_Low > 0f) || (fl_High < 0f)){ fl_Enter = fl_Leave + 1f; }
						continue;
					}
					float fl_First = System.Math.Min(fl_Low / AR_Direction[Axis], fl_High / AR_Direction[Axis]);
					float fl_Last = System.Math.Max(fl_Low / AR_Direction[Axis], fl_High / AR_Direction[Axis]);
					fl_Enter = System.Math.Max(fl_Enter, fl_First);
					fl_Leave = System.Math.Min(fl_Leave, fl_Last);
				}
				if ((fl_Enter <= fl_Leave) && ((hitInfo.collider == null) || (fl_Enter < fl_Nearest))){
					fl_Nearest = fl_Enter;
					hitInfo.collider = Box;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
