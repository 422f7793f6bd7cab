// Stand-in for the vendor's analysis engine Xengine.exe, which is not available here. It takes
// the arguments the program passes, reads plain-text stand-ins for the schematic and PCB files
// (one record a line: PART, NET, TRACE, LINK; see README), reports progress on stderr, and
// writes the reports, the board statistics and the result counts under the output root.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Xengine
{
    /// <summary>
    /// Ends the run with one of the exit codes the program knows
    /// </summary>
    class EngineExit : Exception
    {
        public readonly int Code;
        public EngineExit(int code) { Code = code; }
    }

    /// <summary>
    /// What one input file holds
    /// </summary>
    class Design
    {
        public SortedDictionary<string, string> Parts = new SortedDictionary<string, string>();
        public SortedDictionary<string, SortedSet<string>> Nets = new SortedDictionary<string, SortedSet<string>>();
        public List<KeyValuePair<string, double>> Traces = new List<KeyValuePair<string, double>>();
        public string Link;
    }

    static class Program
    {
        static string root;

        static int Main(string[] args)
        {
            try
            {
                return Run(args);
            }
            catch (EngineExit e)
            {
                return e.Code;
            }
        }

        static int Run(string[] args)
        {
            string schematicFile = null, pcbFile = null, rulesFile = null, key = null;
            bool linked = false;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "-s": schematicFile = NextArgument(args, ref i); break;
                    case "-p": pcbFile = NextArgument(args, ref i); break;
                    case "-r": rulesFile = NextArgument(args, ref i); break;
                    case "-o": root = NextArgument(args, ref i); break;
                    case "-k": key = NextArgument(args, ref i); break;
                    case "-l": linked = true; break;
                    default: throw new EngineExit(13);
                }
            }
            uint number;
            if (rulesFile == null || root == null || !uint.TryParse(key, out number) || (schematicFile == null && pcbFile == null))
                throw new EngineExit(13);

            foreach (string ending in new[] { "_schem_chk.html", "_schem_bom.html", "_schem_net.html", "_pcb_drc.html", "_pcb_net.html", "_pcb_dif.html", "_pcb.stt", "_pcb.abt" })
                File.Delete(root + ending);

            double minTraceWidth = ReadMinTraceWidth(rulesFile);
            Design board = pcbFile == null ? null : Read(pcbFile, false, 2, 3);
            if (linked)
            {
                if (board == null || board.Link == null) throw new EngineExit(8);
                schematicFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(pcbFile)), board.Link);
                if (!File.Exists(schematicFile)) throw new EngineExit(8);
            }
            Design sheet = schematicFile == null ? null : Read(schematicFile, true, 7, 10);

            int nets = (sheet == null ? 0 : sheet.Nets.Count) + (board == null ? 0 : board.Nets.Count);
            File.WriteAllLines(root + "_pcb.stt", new[] {
                "Parts " + (sheet == null ? 0 : sheet.Parts.Count),
                "Nets " + nets,
                "Traces " + (board == null ? 0 : board.Traces.Count) });
            for (int percent = 0; percent <= 100; percent += 25)
            {
                if (percent > 0)
                {
                    Thread.Sleep(400);
                    if (File.Exists(root + "_pcb.abt"))
                    {
                        File.Delete(root + "_pcb.abt");
                        throw new EngineExit(20);
                    }
                }
                Console.Error.WriteLine("Analysis: " + percent + "%");
            }

            int schematicErrors = 0, schematicWarnings = 0, drcErrors = 0, verifyErrors = 0, verifyWarnings = 0;
            if (sheet != null)
            {
                List<string[]> findings = new List<string[]>();
                foreach (var net in sheet.Nets)
                {
                    foreach (string pin in net.Value.Where(p => !sheet.Parts.ContainsKey(p.Split('.')[0])))
                    {
                        schematicErrors++;
                        findings.Add(new[] { "Error", "Pin " + pin + " of net " + net.Key + " names no part" });
                    }
                    if (net.Value.Count == 1)
                    {
                        schematicWarnings++;
                        findings.Add(new[] { "Warning", "Net " + net.Key + " has only one pin" });
                    }
                }
                WriteReport("_schem_chk.html", "Schematic Check", new[] { "Severity", "Finding" }, findings);
                WriteReport("_schem_bom.html", "Bill Of Materials", new[] { "Value", "Count", "Parts" },
                    sheet.Parts.GroupBy(p => p.Value).Select(g => new[] { g.Key, g.Count().ToString(), string.Join(" ", g.Select(p => p.Key)) }));
                WriteReport("_schem_net.html", "Schematic Netlist", new[] { "Net", "Pins" }, NetRows(sheet));
            }
            if (board != null)
            {
                var narrow = board.Traces.Where(t => t.Value < minTraceWidth).ToList();
                drcErrors = narrow.Count;
                WriteReport("_pcb_drc.html", "Design Rules Check", new[] { "Net", "Width", "Rule" },
                    narrow.Select(t => new[] { t.Key, t.Value.ToString(CultureInfo.InvariantCulture), "MinTraceWidth " + minTraceWidth.ToString(CultureInfo.InvariantCulture) }));
                WriteReport("_pcb_net.html", "PCB Netlist", new[] { "Net", "Pins" }, NetRows(board));
            }
            if (sheet != null && board != null)
            {
                List<string[]> differences = new List<string[]>();
                foreach (var net in sheet.Nets)
                {
                    SortedSet<string> pins;
                    if (!board.Nets.TryGetValue(net.Key, out pins))
                    {
                        verifyErrors++;
                        differences.Add(new[] { "Error", "Net " + net.Key + " is missing from the PCB" });
                    }
                    else if (!pins.SetEquals(net.Value))
                    {
                        verifyErrors++;
                        differences.Add(new[] { "Error", "Net " + net.Key + " has other pins on the PCB" });
                    }
                }
                foreach (string name in board.Nets.Keys.Where(n => !sheet.Nets.ContainsKey(n)))
                {
                    verifyWarnings++;
                    differences.Add(new[] { "Warning", "Net " + name + " is not in the schematic" });
                }
                WriteReport("_pcb_dif.html", "PCB Verification", new[] { "Severity", "Finding" }, differences);
            }

            File.WriteAllText(root + "_analysis.res", string.Format("Results {0} {1} {2} 0 {3} {4}" + Environment.NewLine,
                verifyErrors, verifyWarnings, drcErrors, schematicErrors, schematicWarnings));
            return verifyErrors + verifyWarnings + drcErrors + schematicErrors + schematicWarnings == 0 ? 0 : 30;
        }

        static string NextArgument(string[] args, ref int i)
        {
            if (++i >= args.Length) throw new EngineExit(13);
            return args[i];
        }

        /// <summary>
        /// Lines of a text file that hold a record, split on white space
        /// </summary>
        static IEnumerable<string[]> Records(string file)
        {
            return File.ReadAllLines(file)
                .Where(line => line.Trim().Length > 0 && !line.StartsWith(";"))
                .Select(line => line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
        }

        static double ReadMinTraceWidth(string rulesFile)
        {
            if (!File.Exists(rulesFile)) throw new EngineExit(4);
            double width = 0;
            foreach (string[] tokens in Records(rulesFile))
            {
                if (tokens.Length == 2 && tokens[0].Equals("MinTraceWidth", StringComparison.OrdinalIgnoreCase)
                    && !double.TryParse(tokens[1], NumberStyles.Float, CultureInfo.InvariantCulture, out width))
                    throw new EngineExit(5);
            }
            return width;
        }

        static Design Read(string file, bool schematic, int missingCode, int formatCode)
        {
            if (!File.Exists(file)) throw new EngineExit(missingCode);
            Design design = new Design();
            foreach (string[] tokens in Records(file))
            {
                string keyword = tokens[0].ToUpperInvariant();
                double width;
                if (keyword == "PART" && schematic && tokens.Length == 3)
                    design.Parts[tokens[1]] = tokens[2];
                else if (keyword == "NET" && tokens.Length >= 2 && tokens.Skip(2).All(pin => pin.IndexOf('.') > 0))
                    design.Nets[tokens[1]] = new SortedSet<string>(tokens.Skip(2));
                else if (keyword == "TRACE" && !schematic && tokens.Length == 3
                    && double.TryParse(tokens[2], NumberStyles.Float, CultureInfo.InvariantCulture, out width))
                    design.Traces.Add(new KeyValuePair<string, double>(tokens[1], width));
                else if (keyword == "LINK" && !schematic && tokens.Length == 2)
                    design.Link = tokens[1];
                else
                    throw new EngineExit(formatCode);
            }
            return design;
        }

        static IEnumerable<string[]> NetRows(Design design)
        {
            return design.Nets.Select(n => new[] { n.Key, string.Join(" ", n.Value) });
        }

        static void WriteReport(string ending, string title, string[] headers, IEnumerable<string[]> rows)
        {
            StringBuilder html = new StringBuilder("<html><body><h2>" + title + "</h2>\n<table border=\"1\">\n<tr>");
            foreach (string header in headers) html.Append("<th>" + header + "</th>");
            html.Append("</tr>\n");
            foreach (string[] row in rows)
            {
                html.Append("<tr>");
                foreach (string cell in row) html.Append("<td>" + WebUtility.HtmlEncode(cell) + "</td>");
                html.Append("</tr>\n");
            }
            html.Append("</table></body></html>\n");
            File.WriteAllText(root + ending, html.ToString());
        }
    }
}
