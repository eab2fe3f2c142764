// Stand-in for iTween: value tweens advanced by the frame loop, calling their receivers' methods by name as they run and when done.
using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

public class iTween : MonoBehaviour
{
	private Hashtable args;
	private float elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void ValueTo(GameObject target, Hashtable args)
	{
		target.AddComponent<iTween>().args = args;
	}

	private void Update()
	{
		float time = Convert.ToSingle(args["time"]);
		elapsed += Time.deltaTime;
		float ratio = time > 0 ? Mathf.Clamp(elapsed / time, 0, 1) : 1;
		object from = args["from"];
		object value = from is Color ? (object)Color.Lerp((Color)from, (Color)args["to"], ratio) : Mathf.Lerp(Convert.ToSingle(from), Convert.ToSingle(args["to"]), ratio);
		Call("onupdate", "onupdatetarget", value);
		if (ratio >= 1) {
			Destroy(this);
			Call("oncomplete", "oncompletetarget", null);
		}
	}

	// The receiver is the named target or the tweened object itself.
	private void Call(string methodKey, string targetKey, object value)
	{
		if (!args.ContainsKey(methodKey)) {
			return;
		}
		GameObject receiver = args.ContainsKey(targetKey) ? (GameObject)args[targetKey] : gameObject;
		foreach (Component component in receiver.components.ToArray()) {
			MethodInfo method = component.GetType().GetMethod((string)args[methodKey], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}
}
