using UnityEngine;

public class Toast {
	public static int LENGTH_SHORT = 0;
	public static int LENGTH_LONG = 1;
	
	public static void showText(string message, int duration) {
		// Only the Java constructor runs with message and duration; its reference is released at once.
		new AndroidJavaObject("admob.admob", new object[]{ message, duration }).Dispose();
	}
}
