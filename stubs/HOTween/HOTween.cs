// A small working replacement of the HOTween tween library: glides a property over game time on the stand-in's frames.
using System.Collections;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
	public static class HOTween
	{
		class Tweens : MonoBehaviour { }

		public static void To (object target, float duration, string property, object end)
		{
			GameObject host = GameObject.Find ("HOTween");
			if (host == null) {
				host = new GameObject ("HOTween");
				host.AddComponent<Tweens> ();
				Component.DontDestroyOnLoad (host);
			}
			// Only Vector3 properties work here; HOTween also tweens fields and other types.
			host.GetComponent<Tweens> ().StartCoroutine (Glide (target, target.GetType ().GetProperty (property), duration, (Vector3)end));
		}

		static IEnumerator Glide (object target, PropertyInfo property, float duration, Vector3 end)
		{
			Vector3 start = (Vector3)property.GetValue (target);
			for (float t = 0; t < duration; ) {
				t += Time.deltaTime;
				property.SetValue (target, Vector3.Lerp (start, end, t / duration));
				yield return null;
			}
		}
	}
}
