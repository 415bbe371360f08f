#define DEBUG

namespace Reporting {
	using System;
	using System.Collections;
	using System.Diagnostics;

	internal partial class EnvironmentDumper {
		public static void WriteEnvironmentReport() {
			int at = 0;

			IDictionary env = Environment.GetEnvironmentVariables();
			// Upper bound: every variable plus every folder value. Each skipped entry decrements
			// count once, so after both loops count equals at.
			int count = env.Count + Enum.GetValues(typeof(Environment.SpecialFolder)).Length;

			wr = new EnvironmentItem[count];

			foreach (DictionaryEntry entry in env) {
				if (entry.Value != null) {
					string tmp = entry.Value.ToString();

					if (!(tmp != ReportText.adl() && !tmp.ToLower().Equals(ReportText.awp()) && !tmp.Contains(ReportText.awq())) || !tmp.Contains(ReportText.agl())) {
						count--;

						continue;
					}

					// Depth is the number of backslashes, so "C:\Windows\System32" gives 2.
					wr[at++] = new EnvironmentItem(EntryKind.Environment, entry.Key.ToString(), tmp, tmp.Split('\\').Length - 1, ReportText.awr() + entry.Key + ReportText.aws());
				} else {
					count--;
				}
			}

			foreach (Environment.SpecialFolder item in Enum.GetValues(typeof(Environment.SpecialFolder))) {
				if ((item.ToString().ToLower().IndexOf(ReportText.awt()) == -1 && !item.Equals(Environment.SpecialFolder.Desktop) && Environment.GetFolderPath(item) != null) && (Environment.GetFolderPath(item) != ReportText.adl())) {
					string tmp = Environment.GetFolderPath(item);

					wr[at++] = new EnvironmentItem(EntryKind.SpecialFolders, item.ToString(), tmp, tmp.Split('\\').Length - 1, ReportText.awu() + Convert.ToInt16(item).ToString(ReportText.awv()) + ReportText.aww());
				} else {
					count--;
				}
			}

			// Drops the unfilled tail slots. This depends on count having been decremented exactly
			// once per skipped entry.
			Array.Resize(ref wr, count);

			ws(0, wr.Length - 1);

			for (int i = 0; i < wr.Length; i++) {
				Debug.WriteLine(wr[i].ty().ToString() + ReportText.awx() + wr[i].ub() + ReportText.awx() + wr[i].tz() + ReportText.awx() + wr[i].ua() + ReportText.awx() + wr[i].uc());
			}
		}
	}
}
