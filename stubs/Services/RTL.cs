// Stand-in for the right-to-left text plug-in (RTLService.RTL) the game calls so that Arabic copy
// reads correctly through the engine's left-to-right text renderer. It reorders a line into the
// order a left-to-right renderer must draw it (a simplified Unicode bidirectional algorithm):
// right-to-left runs are reversed (brackets mirrored), runs of digits and Latin letters keep their
// own order, and the runs are laid out from the right.
// It does not join letters into their contextual glyph forms as the real plug-in does.
using System.Collections.Generic;
using System.Text;

namespace RTLService
{
	public static class RTL
	{
		public static string Convert(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text;
			}
			string[] lines = text.Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				lines[i] = ConvertLine(lines[i]);
			}
			return string.Join("\n", lines);
		}

		static bool IsRTL(char c)
		{
			return !char.IsDigit(c) && ((c >= '\u0590' && c <= '\u08FF') || (c >= '\uFB1D' && c <= '\uFDFF') || (c >= '\uFE70' && c <= '\uFEFF'));
		}

		const int R = 1, L = -1, EN = 2, N = 0;

		// Counts digits as right-to-left when they decide the direction of what is around them.
		static int Strong(int t)
		{
			return t == EN ? R : t;
		}

		static int StrongBefore(int[] t, int i)
		{
			for (int k = i - 1; k >= 0; k--) if (t[k] != N) return Strong(t[k]);
			return R;
		}

		static string ConvertLine(string line)
		{
			// A simplified form of the Unicode bidirectional algorithm for a right-to-left line:
			// right-to-left letters (R), other letters (L), digits (EN), the rest neutral (N).
			int n = line.Length;
			int[] t = new int[n];
			bool anyRTL = false;
			for (int i = 0; i < n; i++)
			{
				char c = line[i];
				t[i] = char.IsDigit(c) ? EN : (IsRTL(c) ? R : (char.IsLetter(c) ? L : N));
				anyRTL |= t[i] == R;
			}
			if (!anyRTL)
			{
				return line;
			}
			// Digits after left-to-right letters belong to them.
			int last = R;
			for (int i = 0; i < n; i++)
			{
				if (t[i] == R || t[i] == L) last = t[i];
				else if (t[i] == EN && last == L) t[i] = L;
			}
			// A pair of brackets takes one direction: right-to-left if it holds any, else left-to-right
			// when it holds that and follows it, else the line's own (right-to-left).
			Stack<int> open = new Stack<int>();
			List<int[]> pairs = new List<int[]>();
			for (int i = 0; i < n; i++)
			{
				if (t[i] != N) continue;
				char m = Mirror(line[i]);
				if ("([{<".IndexOf(line[i]) >= 0) open.Push(i);
				else if (m != line[i] && open.Count > 0)
				{
					foreach (int o in open.ToArray())
					{
						if (line[o] != m) continue;
						while (open.Pop() != o) { }
						pairs.Add(new int[] { o, i });
						break;
					}
				}
			}
			pairs.Sort((a, b) => a[0].CompareTo(b[0]));
			foreach (int[] p in pairs)
			{
				bool hasR = false, hasL = false;
				for (int k = p[0] + 1; k < p[1]; k++)
				{
					hasR |= Strong(t[k]) == R;
					hasL |= t[k] == L;
				}
				if (hasR || hasL)
				{
					t[p[0]] = t[p[1]] = (hasR == false && StrongBefore(t, p[0]) == L) ? L : R;
				}
			}
			// Other neutrals take the direction on both sides when it agrees, else the line's own.
			for (int i = 0; i < n; i++)
			{
				if (t[i] != N) continue;
				int j = i;
				while (j < n && t[j] == N) j++;
				int before = StrongBefore(t, i);
				int after = j < n ? Strong(t[j]) : R;
				for (int k = i; k < j; k++) t[k] = before == after ? before : R;
				i = j - 1;
			}
			// The runs are drawn from the right: last run first; right-to-left runs read backwards
			// with their brackets mirrored, left-to-right runs (letters and digits) as they are.
			List<string> runs = new List<string>();
			int start = 0;
			for (int i = 1; i <= n; i++)
			{
				if (i < n && (t[i] == R) == (t[start] == R)) continue;
				string run = line.Substring(start, i - start);
				if (t[start] == R)
				{
					StringBuilder sb = new StringBuilder();
					for (int k = run.Length - 1; k >= 0; k--) sb.Append(Mirror(run[k]));
					run = sb.ToString();
				}
				runs.Add(run);
				start = i;
			}
			runs.Reverse();
			return string.Concat(runs);
		}

		static char Mirror(char c)
		{
			switch (c)
			{
				case '(': return ')';
				case ')': return '(';
				case '[': return ']';
				case ']': return '[';
				case '{': return '}';
				case '}': return '{';
				case '<': return '>';
				case '>': return '<';
				default: return c;
			}
		}
	}
}
