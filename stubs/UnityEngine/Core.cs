// Stand-in for Unity (UnityEngine): a plain replacement that lets the project's scripts run
// outside the engine. Only the members the project calls; no rendering.
using System;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject == null ? null : gameObject.transform; } }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
	}

	public class GameObject : Object
	{
		public Transform transform { get; } = new Transform();
		public GameObject(string name) { this.name = name; }
	}

	public class AudioClip : Object
	{
	}

	public enum SystemLanguage
	{
		English
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0f) { }
		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
	}
}
