/*
 * Unity component exposing two static social-share calls that return immediately without any
 * effect.
 */
using UnityEngine;

public class IOSBridge : MonoBehaviour {

	public static void CallSocialShare(string title, string message){
	}

	public static void CallSocialShareAdvanced(string defaultTxt, string subject, string url, string img){
	}

}
