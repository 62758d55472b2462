using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public partial class CSVReader : MonoBehaviour {

	/// <summary>
	/// Sent by TranslationManager on this object with the table's text. The table goes back
	/// through ReturnCsvGrid as grid[line, cell]: one line per language, one cell per text id.
	/// Cells are split on commas; a quoted cell may hold commas, line breaks and doubled quotes.
	/// Short lines are padded with "" so that every cell can be read.
	/// </summary>
	public virtual void ReadAndReturn (string csvText) {
		List<List<string>> lines = new List<List<string>>();
		List<string> line = new List<string>();
		System.Text.StringBuilder cell = new System.Text.StringBuilder();
		bool quoted = false;
		for (int i = 0; i < csvText.Length; i++) {
			char c = csvText[i];
			if (quoted) {
				if (c != '"') cell.Append(c);
				else if (i + 1 < csvText.Length && csvText[i + 1] == '"') { cell.Append('"'); i++; }
				else quoted = false;
			}
			else if (c == '"') quoted = true;
			else if (c == ',') { line.Add(cell.ToString()); cell.Length = 0; }
			else if (c == '\n' || c == '\r') {
				if (c == '\r' && i + 1 < csvText.Length && csvText[i + 1] == '\n') i++;
				line.Add(cell.ToString()); cell.Length = 0;
				lines.Add(line); line = new List<string>();
			}
			else cell.Append(c);
		}
		// The last line may end without a line break.
		if (cell.Length > 0 || line.Count > 0) { line.Add(cell.ToString()); lines.Add(line); }

		int width = 0;
		foreach (List<string> l in lines) width = System.Math.Max(width, l.Count);
		string[,] grid = new string[lines.Count, width];
		for (int y = 0; y < lines.Count; y++)
			for (int x = 0; x < width; x++)
				grid[y, x] = x < lines[y].Count ? lines[y][x] : "";
		gameObject.SendMessage("ReturnCsvGrid", grid);
	}
}
