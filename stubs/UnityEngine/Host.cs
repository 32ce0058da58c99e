// Stands in for the game engine's API: the frame clock, input and the application, which the host drives.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime;
	}

	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

		// Host side: the value GetAxis returns for the axis from now on.
		public static void SetAxis(string axisName, float value) => axes[axisName] = value;
	}

	public static class Application
	{
		public static event Action quitting;

		// Tells the host to quit; the stand-in never ends the process itself.
		public static void Quit()
		{
			quitting?.Invoke();
		}
	}
}
