/*
 * Static helpers that fit IMGUI drawn at 1024x768 onto any screen, scaling evenly and centering.
 * Each BeginGUI pushes the current GUI.matrix, and a matching EndGUI must follow to restore it;
 * EndGUI on an empty stack throws.
 */
using UnityEngine;
using System.Collections.Generic;

public class SKales : MonoBehaviour {

	private static float WIDTH = 1024f;
	private static float HEIGHT = 768f;
	static List<Matrix4x4> stack = new List<Matrix4x4>();
	
	public static void BeginGUI() {
		stack.Add(GUI.matrix);
		Matrix4x4 m = new Matrix4x4 ();
		
		float r = (float)Screen.width/Screen.height;
		float wantR = WIDTH/HEIGHT;
		float s = 1f;
		Vector3 o = Vector3.zero;
		
		// Example: 1280x720 gives r 1.78 > 1.33, so s = 720/768 = 0.9375, the drawn width is 960
		// and x is offset by 160.
		if(r < wantR) {
			s = Screen.width/WIDTH;
			o.y += (Screen.height - HEIGHT*s)*.5f;
		} else {
			s = Screen.height/HEIGHT;
			o.x += (Screen.width - WIDTH*s)*.5f;
		}
		
		m.SetTRS(o, Quaternion.identity, Vector3.one*s);
		
		GUI.matrix *= m;
	}
	
	public static void EndGUI() {
		GUI.matrix = stack[stack.Count-1];
		stack.RemoveAt(stack.Count-1);
	}
	
}
