// A stand-in for the touch library's on-screen button: its events, raised by a touch's hold and release.
using System;

public class EasyButton {
	public static event Action<string> On_ButtonDown;
	public static event Action<string> On_ButtonPress;
	public static event Action<string> On_ButtonUp;

	public static void hold (string buttonName) {
		On_ButtonDown?.Invoke (buttonName);
		On_ButtonPress?.Invoke (buttonName);
	}
	public static void release (string buttonName) {
		On_ButtonUp?.Invoke (buttonName);
	}
}
