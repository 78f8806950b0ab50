// Stand-in for the AeroGen application, which is not rebuilt here.
using System;

class AeroGen {
	static void Main() {
		Console.WriteLine("AeroGen started");
	}
}
