// Unity の代わりにシーンを開き、入力したボタン押下をマネージャーに渡すホスト。
// 1行に1押下：メソッド名と、引数があればその数（例 PushButtonWall 14）。
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds one scene at a time: manager, objects and shown all belong to the scene opened last, and
/// OpenScene replaces or empties each of them.
/// </summary>
public static class Program
{
	public static MonoBehaviour manager;

	/// <summary>
	/// Every GameObject made by Wire for the current scene, in wiring order, which is also the
	/// order in which Look prints its changes.
	/// </summary>
	private static List<GameObject> objects = new List<GameObject>();
	/// <summary>
	/// Holds the last printed state for each object name; array items stay apart because Wire names
	/// them like imageBackDigit[0].
	/// </summary>
	private static Dictionary<string, string> shown = new Dictionary<string, string>();

	public static void Main()
	{
		OpenScene("TitleScene");
		// Runs one frame before reading input so the title's first Update runs and its screen gets
		// printed; the loop ends when ReadLine returns null at end of input.
		RunFrame();
		string line;
		while( (line = Console.ReadLine()) != null ) {
			Press(line);
		}
	}

	// シーンを開く：マネージャーを作り、public フィールドをつないで Awake と Start を呼ぶ
	public static void OpenScene(string sceneName)
	{
		// Cleared first, because otherwise the request that opened this scene would make the next
		// Press open it again.
		SceneManager.sceneToLoad = null;
		objects.Clear();
		// TitleScene becomes TitleManager; a name with no such type gives null, and the next line
		// then throws.
		Type type = Type.GetType(sceneName.Replace("Scene", "Manager"));
		manager = (MonoBehaviour)new GameObject(type.Name).AddComponent(type);
		// Only public instance fields declared on the manager type itself are wired, matched by
		// exact type; any other field keeps its default.
		foreach( FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) ) {
			if( field.FieldType == typeof(GameObject) ) {
				field.SetValue(manager, Wire(field.Name));
			}
			else if( field.FieldType == typeof(Sprite) ) {
				// Each sprite is named after its field, so Look prints that name once the sprite
				// is put on an Image.
				field.SetValue(manager, new Sprite { name = field.Name });
			}
			else if( field.FieldType == typeof(GameObject[]) ) {
				// パスコードの4桁
				GameObject[] digits = new GameObject[GameManager.DIGIT_MAX];
				for( int i=0; i<digits.Length; i++ ) {
					digits[i] = Wire(field.Name + "[" + i + "]");
				}
				field.SetValue(manager, digits);
			}
			else if( field.FieldType == typeof(Sprite[]) ) {
				// 数字 0〜9 と、10番は空白
				Sprite[] sprites = new Sprite[GameManager.DIGIT_BLANK + 1];
				for( int i=0; i<10; i++ ) {
					sprites[i] = new Sprite { name = i.ToString() };
				}
				sprites[GameManager.DIGIT_BLANK] = new Sprite { name = "blank" };
				field.SetValue(manager, sprites);
			}
		}
		// Emptied after wiring, so the first Look compares every object against hidden.
		shown.Clear();
		Console.WriteLine("== " + sceneName + " ==");
		// Awake runs before Start, and neither runs Update; Call skips a method the manager lacks.
		Call("Awake");
		Call("Start");
	}

	// 1押下：メソッドを呼び、指定されたシーンを開き、1フレーム進めて画面の変化を表示
	public static void Press(string line)
	{
		// Repeated spaces are dropped, so a blank or spaces-only line does nothing.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if( words.Length == 0 ) {
			return;
		}
		MethodInfo method = manager.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
		if( method == null ) {
			Console.WriteLine("no button " + words[0] + " in this scene");
			return;
		}
		object[] args = null;
		// A one-parameter method needs a second word that parses as an int: PushButtonWall 14
		// passes 14, while PushButtonWall alone prints a notice and runs no frame.
		if( method.GetParameters().Length == 1 ) {
			int number;
			if( words.Length < 2 || !int.TryParse(words[1], out number) ) {
				Console.WriteLine(words[0] + " takes a number");
				return;
			}
			args = new object[] { number };
		}
		method.Invoke(manager, args);
		// A LoadScene made during the press takes effect only here, after the method returns, so
		// the frame below belongs to the new scene.
		if( SceneManager.sceneToLoad != null ) {
			OpenScene(SceneManager.sceneToLoad);
		}
		RunFrame();
	}

	private static void RunFrame()
	{
		Call("Update");
		Look();
	}

	private static void Call(string methodName)
	{
		// NonPublic is included so private Awake, Start and Update methods are found as well.
		MethodInfo method = manager.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		if( method != null ) {
			method.Invoke(manager, null);
		}
	}

	// 名前付きの GameObject（Image と Text つき）
	private static GameObject Wire(string name)
	{
		// Both components go on every wired object so Look can read a sprite and a text from any
		// of them.
		GameObject wired = new GameObject(name);
		wired.AddComponent(typeof(Image));
		wired.AddComponent(typeof(Text));
		objects.Add(wired);
		return wired;
	}

	// 前に見たときから変わったもの（表示・非表示、位置、スプライト、テキスト）を1つ1行で表示
	// 開いたばかりのシーンは何も見えていないものとする
	private static void Look()
	{
		foreach( GameObject wired in objects ) {
			Vector3 position = wired.transform.localPosition;
			Sprite sprite = wired.GetComponent<Image>().sprite;
			string text = wired.GetComponent<Text>().text;
			string state = wired.activeSelf ? "shown" : "hidden";
			// Position is listed only when it is non-zero: (0,0,0) gives "shown", while
			// (-1000,0,0) gives "shown at -1000, 0, 0".
			if( !position.Equals(new Vector3()) ) {
				state += " at " + position.x + ", " + position.y + ", " + position.z;
			}
			if( sprite != null ) {
				state += " " + sprite.name;
			}
			if( text != null ) {
				state += " \"" + text + "\"";
			}
			string last;
			// An unseen object counts as hidden, so a hidden object with no position, sprite or
			// text prints nothing, but a hidden one with a sprite prints its state.
			if( !shown.TryGetValue(wired.name, out last) ) {
				last = "hidden";
			}
			if( state != last ) {
				shown[wired.name] = state;
				Console.WriteLine(wired.name + ": " + state);
			}
		}
	}
}
