// Starts the game at level 0, or at the scene named by the first argument, and plays it from standard input:
// click X Y, drag X1 Y1 X2 Y2, wait S, show. The device model comes from DEVICE_MODEL where it is set.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

SystemInfo.deviceModel = Environment.GetEnvironmentVariable("DEVICE_MODEL") ?? SystemInfo.deviceModel;
host.start(args.Length > 0 ? args[0] : null);
string line;
while ((line = Console.ReadLine()) != null){
	string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (w.Length == 0)
		continue;
	float[] n = w.Skip(1).Select(a => float.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
	if (n.Any(float.IsNaN))
		n = new float[0];
	if (w[0] == "click" && n.Length == 2 && w.Length == 3)
		host.click(n[0], n[1]);
	else if (w[0] == "drag" && n.Length == 4 && w.Length == 5)
		host.drag(n[0], n[1], n[2], n[3]);
	else if (w[0] == "wait" && n.Length == 1 && w.Length == 2)
		host.wait(n[0]);
	else if (w[0] == "show" && w.Length == 1)
		Console.Write(host.show());
	else
		Console.WriteLine("usage: click X Y | drag X1 Y1 X2 Y2 | wait S | show");
}
