using System.Collections.Generic;
using System.IO;
using System.Linq;

// The host example: loads scene 0, then runs the commands of standard input, or of the files named
// as arguments, one a line.
Host host = new Host ();
foreach (string line in args.Length > 0 ? args.SelectMany (File.ReadLines) : Lines (System.Console.In))
	host.Run (line);

static IEnumerable<string> Lines (TextReader reader)
{
	for (string line = reader.ReadLine (); line != null; line = reader.ReadLine ())
		yield return line;
}
