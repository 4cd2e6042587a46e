/*
 * Packs input files into one output: a 255 byte, the input count, a 3-byte big-endian offset per
 * input, then each input's bytes ending in 255.
 */
using System;
using System.IO;

namespace make_sounds
{
	class Program
	{
		static void Main (string[] args)
		{
			// Needs an output path plus at least two inputs.
			if (args.Length < 3) {
				Console.WriteLine ("No work here");
				return;
			}
			
			File.Delete (args[0]);
			FileStream output = File.OpenWrite (args[0]);
			
			try {
				FileStream[] inputs = new FileStream[args.Length - 1];
				
				for (int i = 0; i < args.Length - 1; i++)
					inputs[i] = File.OpenRead (args[i + 1]);
				
				// magic
				output.WriteByte (255);
				output.WriteByte ((byte) inputs.Length);
				
				// Data follows the table; inputs of 10 and 20 bytes get offsets 8 and 19, each +1
				// for its terminator.
				int pos = 2 + 3 * inputs.Length;
				for (int i = 0; i < inputs.Length; i++) {
					output.WriteByte ((byte) (pos >> 16));
					output.WriteByte ((byte) (pos >> 8));
					output.WriteByte ((byte) (pos));
					pos += (int) inputs[i].Length + 1;
				}
				
				for (int i = 0; i < inputs.Length; i++) {
					// write data
					byte[] buf = new byte[1024];
					int sz;
					
					while ((sz = inputs[i].Read (buf, 0, buf.Length)) > 0)
						output.Write (buf, 0, sz);
					
					// eof
					output.WriteByte (255);
				}
			} catch (Exception e) {
				Console.WriteLine (e.Message);
			} finally {
				output.Close ();
			}
		}
	}
}
