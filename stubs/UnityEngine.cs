// Unity エンジンの代役（stand-in）：src/ のスクリプトと example/ のホストが呼ぶメンバーだけ。
// 描画はしない。シーンはホスト（example/Program.cs）が開く。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
	}

	public class GameObject
	{
		public string name;
		public Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;
		private List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
		}

		public GameObject gameObject { get { return this; } }

		public void SetActive(bool value)
		{
			// Only sets the flag, whereas Unity also calls OnEnable or OnDisable on the object's
			// scripts; this stub never calls them.
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Transform
	{
		public Vector3 localPosition;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	// 絵はない：スプライトは名前だけ
	public class Sprite
	{
		public string name;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		private static System.Random random = new System.Random();

		// max は含まない
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	// 保存先はカレントフォルダの PlayerPrefs.txt（1行に key=value）
	public static class PlayerPrefs
	{
		private const string FILE = "PlayerPrefs.txt";

		public static int GetInt(string key, int defaultValue)
		{
			string text;
			int value;
			if( Load().TryGetValue(key, out text) && int.TryParse(text, out value) ) {
				return value;
			}
			return defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, string> prefs = Load();
			prefs[key] = value.ToString();
			// Writes the file on every SetInt, whereas Unity keeps changes in memory until
			// PlayerPrefs.Save or application quit.
			File.WriteAllLines(FILE, prefs.Select(p => p.Key + "=" + p.Value));
		}

		private static Dictionary<string, string> Load()
		{
			Dictionary<string, string> prefs = new Dictionary<string, string>();
			if( File.Exists(FILE) ) {
				foreach( string line in File.ReadAllLines(FILE) ) {
					int i = line.IndexOf('=');
					if( i > 0 ) {
						prefs[line.Substring(0, i)] = line.Substring(i + 1);
					}
				}
			}
			return prefs;
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// 次に開くシーン：ホストが押下のあとで開く
		public static string sceneToLoad;

		public static void LoadScene(string sceneName)
		{
			sceneToLoad = sceneName;
		}
	}
}

// スクリプトが using するだけ
namespace UnityEngine.EventSystems
{
}
