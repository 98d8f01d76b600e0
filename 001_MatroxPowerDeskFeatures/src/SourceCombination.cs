/*
 * Represents a group of outputs on one adapter as an integer bit mask, in which bit n is set for
 * the output whose Index is n. The static helpers convert between output arrays and masks, and the
 * factories check their inputs and then store only the adapter and the mask. Sources rebuilds the
 * output array from the mask on each read, so it reflects which outputs are attached to the
 * desktop at that moment. Two combinations are equal when both the adapter and the mask match.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Matrox.PowerDesk.Escapes;
using Matrox.PowerDesk.Settings;

namespace Matrox.PowerDesk.Features
{
	// Definition of a combination of sources
	// An array of AttachedOutput and an AttachedAdapter form a source combination
	public class SourceCombination
	{
		// Bit flags of single outputs, for GetOutputsFromIndexFlags.
		public class OutputIndexFlags { public const int First = 1; }

		// Private attributes
		private int iIndexFlags = 0;
		private AttachedAdapter adapter = null;

		// Public static functions

		public static int GetIndexFlagsFromOutputs(AttachedOutput[] outputs)
		{
			int iFlags = 0;

			foreach (AttachedOutput output in outputs)
			{
				// Each output sets one bit, and duplicates collapse into that bit: outputs with
				// Index 0 and 2 give 1 | 4 = 5.
				iFlags |= (1 << output.Index);
			}

			return iFlags;
		}

		public static int GetIndexFlagFromOutput(AttachedOutput output)
		{
			return (1 << output.Index);
		}

		public static AttachedOutput[] GetOutputsFromIndexFlags(AttachedAdapter adapter, int iOutputFlags)
		{
			if (adapter == null)
			{
				throw new ArgumentNullException("adapter");
			}

			ArrayList outputs = new ArrayList();

			// Scans all 32 bits of an int, shifting the mask right each pass so that bit i always
			// lines up with output i.
			for (int i = 0; i < Marshal.SizeOf(typeof(int)) * 8; ++i)
			{
				if ((iOutputFlags & 0x01) != 0)
				{
					try
					{
						Output output = Output.FromAdapter(adapter, i);
						// Outputs not attached to the desktop are skipped silently, so the array
						// can hold fewer entries than the mask has set bits.
						if (output.AttachedToDesktop)
						{
							outputs.Add(output.AttachedOutput);
						}
					}
					catch
					{
						// Any failure to resolve a set bit is rethrown as an ArgumentException,
						// and the original exception is discarded.
						throw new ArgumentException("Invalid output flag specified", "iOutputFlags");
					}
				}
				iOutputFlags >>= 1;
			}

			return (AttachedOutput[])outputs.ToArray(typeof(AttachedOutput));
		}

		// Public static generator

		public static SourceCombination FromOutput(AttachedAdapter adapter, AttachedOutput source)
		{
			if (adapter == null)
			{
				throw new ArgumentNullException("adapter");
			}

			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			AttachedOutput[] sources = {source};

			return FromOutputs(adapter, sources);
		}

		public static SourceCombination FromOutputs(AttachedAdapter adapter, AttachedOutput[] sources)
		{
			if (adapter == null)
			{
				throw new ArgumentNullException("adapter");
			}

			if (sources == null)
			{
				throw new ArgumentNullException("sources");
			}
			else
			{
				foreach (AttachedOutput each in sources)
				{
					if (!each.AttachedAdapter.Equals(adapter))
					{
						throw new ArgumentException("Sources must all originate from the same adapter");
					}
				}
			}

			SourceCombination combination = new SourceCombination();
			// An empty sources array gives a mask of 0.
			combination.iIndexFlags = GetIndexFlagsFromOutputs(sources);
			combination.adapter = adapter;

			return combination;
		}

		public static SourceCombination FromIndexFlags(AttachedAdapter adapter, int sources)
		{
			// Goes through the output array, so bits for outputs not attached to the desktop are
			// dropped: with flags 5 and output 2 detached, IndexFlags becomes 1.
			return FromOutputs(adapter, GetOutputsFromIndexFlags(adapter, sources));
		}

		// Public Object functions

		public override bool Equals(object src)
		{
			if ((src == null) || (GetType() != src.GetType()))
			{
				return false;
			}

			SourceCombination comp = (SourceCombination)src;

			return (comp.adapter.Equals(adapter)) && (comp.iIndexFlags == iIndexFlags);
		}

		public override int GetHashCode()
		{
			return adapter.GetHashCode() + iIndexFlags.GetHashCode();
		}

		// Public properties

		public AttachedOutput[] Sources
		{
			get
			{
				// A zero mask returns at once without asking the adapter for any output.
				if (iIndexFlags == 0)
				{
					// Return empty array
					return new AttachedOutput[0];
				}

				return GetOutputsFromIndexFlags(adapter, iIndexFlags);
			}
		}

		public int IndexFlags
		{
			get
			{
				return iIndexFlags;
			}
		}

		public AttachedAdapter Adapter
		{
			get
			{
				return adapter;
			}
		}
	}
}
