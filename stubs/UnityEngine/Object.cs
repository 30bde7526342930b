// Stand-in for the Unity engine's objects and components: a plain model of Unity's, drawing nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (b is null) return !a;
			if (a is null) return !b;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static void Destroy(Object obj, float t = 0) { Host.QueueDestroy(obj, t); }

		public static void DestroyImmediate(Object obj) { Host.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object obj)
		{
			// Walks up to the root and keeps the whole tree, while Unity instead warns that
			// DontDestroyOnLoad only works for root objects.
			Transform t = obj is GameObject g ? g.transform : ((Component)obj).transform;
			while (t.parent != null) t = t.parent;
			t.gameObject.keep = true;
		}

		/// <summary>
		/// Only a GameObject can be cloned here, and a component cast to GameObject throws, while
		/// Unity clones the component's whole object and returns the copy's component.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object { return (T)(Object)Host.Clone((GameObject)(Object)original); }

		public static Object FindObjectOfType(Type type)
		{
			foreach (Component c in Host.ActiveComponents())
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (Component c in Host.ActiveComponents())
				if (c is T t) found.Add(t);
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		public T GetComponent<T>() { return owner.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		internal bool enabledField = true, awoken, started;

		public bool enabled
		{
			get { return enabledField; }
			set
			{
				if (enabledField == value) return;
				enabledField = value;
				if (Host.loading > 0 || !owner.activeInHierarchy) return;
				if (value) { Host.Wake(this); Host.Call(this, "OnEnable"); }
				else Host.Call(this, "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time) { Host.AddInvoke(this, methodName, time, -1); }

		public void InvokeRepeating(string methodName, float time, float repeatRate) { Host.AddInvoke(this, methodName, time, repeatRate); }

		public void CancelInvoke() { Host.invokes.RemoveAll(i => i.owner == this); }

		public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }

		public bool IsInvoking() { return Host.invokes.Exists(i => i.owner == this); }

		public bool IsInvoking(string methodName) { return Host.invokes.Exists(i => i.owner == this && i.method == methodName); }

		public void StartCoroutine(string methodName) { StartCoroutine((System.Collections.IEnumerator)Host.Call(this, methodName)); }

		public void StartCoroutine(System.Collections.IEnumerator routine) { Host.StartRoutine(this, routine); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeField = true, keep, asset;
		readonly Transform transformField;

		public string tag = "Untagged";

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transformField = new Transform();
			transformField.owner = this;
			components.Add(transformField);
			Host.objects.Add(this);
		}

		public Transform transform { get { return transformField; } }
		public bool activeSelf { get { return activeField; } }
		public bool activeInHierarchy { get { return !destroyed && !asset && activeField && (transformField.parent == null || transformField.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (activeField == value) return;
			bool was = activeInHierarchy;
			activeField = value;
			if (Host.loading > 0) return;
			if (!was && activeInHierarchy) Host.Activate(this);
			else if (was && !activeInHierarchy) Host.Deactivate(this);
		}

		public T AddComponent<T>() where T : Component
		{
			T c = (T)Activator.CreateInstance(typeof(T));
			c.owner = this;
			Host.FillSerialized(c, 0);
			components.Add(c);
			if (c is Behaviour b && Host.loading == 0 && activeInHierarchy) { Host.Wake(b); Host.Call(b, "OnEnable"); }
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t && !c.destroyed) return t;
			return default(T);
		}

		/// <summary>
		/// Sent here whatever the object's activity, while Unity sends no messages to inactive
		/// objects.
		/// </summary>
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour m && Host.Has(m, methodName)) { Host.Call(m, methodName, value); received = true; }
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void BroadcastMessage(string methodName, object value, SendMessageOptions options)
		{
			SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
			foreach (Transform child in transformField.children.ToArray())
				if (child.gameObject.activeInHierarchy) child.gameObject.BroadcastMessage(methodName, value, options);
		}

		/// <summary>
		/// Matches the whole name only, while Unity's Find also takes a path with '/' separators.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject g in Host.objects)
				if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject g in Host.objects)
				if (g.tag == tag && g.activeInHierarchy) return g;
			return null;
		}
	}

	public class Transform : Component
	{
		internal Transform parentField;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentField; }
			// Only the parent link changes, so the local position and rotation stay and the world
			// ones move, while Unity's parent setter keeps the world position and rotation
			// instead.
			set
			{
				if (parentField != null) parentField.children.Remove(this);
				parentField = value;
				if (value != null) value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		public Vector3 position
		{
			get { return parentField == null ? localPosition : parentField.position + parentField.rotation * localPosition; }
			set { localPosition = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * (value - parentField.position); }
		}

		public Quaternion rotation
		{
			get { return parentField == null ? localRotation : parentField.rotation * localRotation; }
			set { localRotation = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * value; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }

		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction != Vector3.zero) rotation = Quaternion.LookRotation(direction);
		}
	}
}
