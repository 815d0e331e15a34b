// The host: what Unity does around the scripts. It loads "Splash", then reads one command a line
// (wait, call, key, touch, set, show, prefs, scene) and runs the frames.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	public static void Main()
	{
		Run(Console.In);
	}

	public static void Run(TextReader input)
	{
		Scenes.Register();
		Engine.LoadScene("Splash");
		Commands(input);
	}

	public static void Commands(TextReader input)
	{
		string line;
		while (!Engine.quit && (line = input.ReadLine()) != null)
		{
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			Console.WriteLine("> " + line.Trim());
			try { Command(w); }
			catch (Exception e) { Console.WriteLine("? " + (e.InnerException ?? e).Message); }
		}
	}

	static void Command(string[] w)
	{
		switch (w[0])
		{
			case "wait": Engine.Run((float)Value(w[1], typeof(float))); break;
			case "key": Engine.Press(Enum.Parse<KeyCode>(w[1])); Engine.Frame(); break;
			case "touch": Engine.Touch(Find(w[1]), Find(w[2])); break;
			case "scene": Engine.LoadScene(w[1]); break;
			case "prefs": foreach (var p in PlayerPrefs.values) Console.WriteLine(p.Key + " = " + p.Value); break;
			case "show": Show(Find(w[1])); break;
			case "call": Call(w); break;
			case "set": Set(w); break;
			default: Console.WriteLine("? commands: wait, call, key, touch, set, show, prefs, scene"); break;
		}
	}

	static GameObject Find(string name)
	{
		GameObject go = Engine.Find(name);
		if (go == null) throw new ArgumentException("no object " + name);
		return go;
	}

	static Component Part(GameObject go, string type)
	{
		foreach (GameObject o in go != null ? new[] { go } : Engine.objects.Where(o => o.activeInHierarchy).ToArray())
		{
			Component c = o.components.FirstOrDefault(k => k.GetType().Name == type);
			if (c != null) return c;
		}
		throw new ArgumentException("no " + type + (go != null ? " on " + go.name : ""));
	}

	static void Call(string[] w)
	{
		int i = w[1].Contains('.') ? 1 : 2;
		string[] member = w[i].Split('.');
		Component c = Part(i == 2 ? Find(w[1]) : null, member[0]);
		int count = w.Length - i - 1;
		MethodInfo m = c.GetType().GetMethods().FirstOrDefault(k => k.Name == member[1] && k.GetParameters().Length == count) ?? throw new ArgumentException("no method " + w[i]);
		object[] args = m.GetParameters().Select(p => Value(w[i + 1], p.ParameterType)).ToArray();
		try
		{
			object result = m.Invoke(m.IsStatic ? null : c, args);
			if (result != null) Console.WriteLine(result);
		}
		catch (TargetInvocationException e) { Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
	}

	static void Set(string[] w)
	{
		string[] member = w[2].Split('.');
		Component c = Part(Find(w[1]), member[0]);
		string value = string.Join(" ", w.Skip(3));
		FieldInfo f = c.GetType().GetField(member[1]);
		if (f != null) f.SetValue(c, Value(value, f.FieldType));
		else
		{
			PropertyInfo p = c.GetType().GetProperty(member[1]);
			p.SetValue(c, Value(value, p.PropertyType));
		}
	}

	static object Value(string s, Type type)
	{
		if (type == typeof(Vector3))
		{
			float[] v = s.Split(',').Select(k => float.Parse(k, CultureInfo.InvariantCulture)).ToArray();
			return new Vector3(v[0], v[1], v[2]);
		}
		if (type.IsEnum) return Enum.Parse(type, s);
		return Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
	}

	static void Show(GameObject go)
	{
		Console.WriteLine(go.name + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", at " + go.transform.position);
		foreach (Component c in go.components)
		{
			var values = c.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance)
				.Where(m => m.DeclaringType.IsSubclassOf(typeof(Component)) && (m is FieldInfo || (m is PropertyInfo p && p.GetIndexParameters().Length == 0)))
				.Select(m => Plain(m.Name, m is FieldInfo f ? f.GetValue(c) : ((PropertyInfo)m).GetValue(c)))
				.Where(s => s != null);
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", values));
		}
	}

	static string Plain(string name, object v)
	{
		if (v is float f) return name + " " + f.ToString("0.###", CultureInfo.InvariantCulture);
		if (v is string || v is bool || v is int || v is Enum || v is Vector3 || v is Quaternion) return name + " " + v;
		if (v is UnityEngine.Object o && !(v is GameObject) && !(v is Component)) return name + " " + o.name;
		if (v is IList list && !(v is Array)) return name + " [" + string.Join(" ", list.Cast<object>()) + "]";
		return null;
	}
}
