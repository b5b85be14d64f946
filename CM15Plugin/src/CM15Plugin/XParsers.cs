/*
 * Turns plugin macro parameters into X10 commands and fills status macros in served pages, both
 * through the CM15 object shared in XMain._CM15. ParseAndPerform reads up to four key=value
 * parameters into house code, operation, channel and percentage, validates them, calls the
 * matching CM15 method and returns true on error with a message either way. ServePageSSI loads a
 * page below the plugin folder and replaces each house-and-unit macro with On or Off from the CM15
 * status bitmasks. IsInsideFolder gates that file access, so a page name resolving outside the
 * folder gets the 404 page.
 */
using System;
using System.Text;
using System.IO;

using AbelCam;

namespace CM15Plugin
{
    internal class XParsers
    {

        // Output command parser. The parameters should be the ones as passed by AbelCam.
        // Add to cam description file: *&rarr; <!--#macro PLUGIN.executeCM15.ParseAndPerform(HC=0,OP=1) -->  *
        public static bool ParseAndPerform(string[] parameters, out string resultMsg)
        {
            CM15 cm;
            // -1 marks a value not supplied; each later range check rejects it.
            int hc = -1;
            int op = -1;
            int ch = -1;
            int pct = -1;
            bool err = false;

            // The CM15 instance is static and shared, so every request drives the same device
            // object.
            cm = XMain._CM15;
            resultMsg = "";

            try
            {
                // Index 0 is not parsed as a key=value pair; parsing starts at index 1.
                for (int i = 1; i < parameters.Length; i++)
                {
                    // The caller's array is modified in place: entries are unescaped and
                    // upper-cased.
                    parameters[i] = Uri.UnescapeDataString(parameters[i]); // unescape the parameters
                    parameters[i] = parameters[i].ToUpperInvariant();
                    // At most two parts, so a value containing '=' stays whole; an entry without
                    // '=' yields one part, args[1] throws, and the catch reports a syntax error.
                    string[] args = parameters[i].Split("=".ToCharArray(), 2);
                    args[0] = args[0].Trim();
                    args[1] = args[1].Trim();
                    // Unknown keys are ignored, and a repeated key keeps its last value.
                    switch (args[0])
                    {
                        case "HC":
                            // "C" gives 2; a letter outside A to P gives -1, rejected by the house
                            // code check.
                            hc = Array.IndexOf(XConst.HCODES_I, args[1]);
                            break;
                        case "OP":
                            // Names not in FUNCTS_S give -1 and end at "Function missing or
                            // invalid."
                            op = Array.IndexOf(XConst.FUNCTS_S, args[1]);
                            break;
                        case "CH":
                            // A non-numeric value throws FormatException, caught as a syntax
                            // error.
                            ch = Convert.ToInt32(args[1]);
                            break;
                        case "PCT":
                            pct = Convert.ToInt32(args[1]);
                            break;
                    }

                    // Stops after index 4, so parameters beyond the fourth key are ignored.
                    if (i >= 4) break;
                }
            }
            catch (Exception)
            {
                err = true;
                resultMsg = "Syntax error in parameters.";
            }

            // The loop body runs at most once and acts as a block that each break leaves with err
            // still true and resultMsg set.
            while (!err)
            {
                // Assume failure; only the end of a fully valid path resets err.
                err = true;

                if (hc < 0 || hc > 15)
                {
                    resultMsg = "House Code missing or out of range (A - P).";
                    break;
                }
                // All-units and all-lights operations use only the house code; CH and PCT are
                // ignored.
                if (op == XConst.FUNCT_ALL_UNITS_OFF) // all units off
                {
                    cm.AllUnitsOFF(hc);
                    resultMsg = "House Code " + XConst.HCODES_I[hc] + " - " + XConst.FUNCTS_L[op] + " - OK";
                }
                else if (op == XConst.FUNCT_ALL_LIGHTS_ON) // all lights on
                {
                    cm.AllLightsOn(hc);
                    resultMsg = "House Code " + XConst.HCODES_I[hc] + " - " + XConst.FUNCTS_L[op] + " - OK";
                }
                else if (op == XConst.FUNCT_ON) // on
                {
                    // Channels are 1-based, 1 to 16.
                    if (ch < 1 || ch > 16)
                    {
                        resultMsg = "Channel Number missing or out of range (1 - 16).";
                        break;
                    }
                    cm.TurnDeviceON(hc, ch);
                    resultMsg = "House Code " + XConst.HCODES_I[hc] + " - Channel " + ch + " - " + XConst.FUNCTS_L[op] + " - OK";
                }
                else if (op == XConst.FUNCT_OFF) // off
                {
                    if (ch < 1 || ch > 16)
                    {
                        resultMsg = "Channel Number missing or out of range (1 - 16).";
                        break;
                    }
                    cm.TurnDeviceOFF(hc, ch);
                    resultMsg = "House Code " + XConst.HCODES_I[hc] + " - Channel " + ch + " - " + XConst.FUNCTS_L[op] + " - OK";
                }
                else if (op == XConst.FUNCT_DIM) // dim by pct
                {
                    if (ch < 1 || ch > 16)
                    {
                        resultMsg = "Channel Number missing or out of range (1 - 16).";
                        break;
                    }
                    // CanDims is indexed by channel minus one, e.g. channel 1 reads index 0; the
                    // range check above keeps this in bounds.
                    if (cm.CanDims[hc][ch - 1] == false)
                    {
                        resultMsg = "House Code " + XConst.HCODES_I[hc] + " - Channel " + ch + " is not configured for bright/dimming";
                        break;
                    }
                    // PCT must be between 5 and 100 inclusive, so PCT=3 is rejected.
                    if (pct < 5 || pct > 100)
                    {
                        resultMsg = "Dim-By Percentage missing or out of range (5 - 100).";
                        break;
                    }

                    cm.DIMDeviceByPcnt(hc, ch, pct);
                    // E.g. HC=A, CH=3, PCT=20 gives "House Code A - Channel 3 - Dim By 20% - OK".
                    resultMsg = "House Code " + XConst.HCODES_I[hc] + " - Channel " + ch + " - " + XConst.FUNCTS_L[op] + " By " + pct + "% - OK";
                }
                else if (op == XConst.FUNCT_BRIGHT) // brighten by pct
                {
                    if (ch < 1 || ch > 16)
                    {
                        resultMsg = "Channel Number missing or out of range (1 - 16).";
                        break;
                    }
                    if (cm.CanDims[hc][ch - 1] == false)
                    {
                        resultMsg = "House Code " + XConst.HCODES_I[hc] + " - Channel " + ch + " is not configured for bright/dimming";
                        break;
                    }
                    if (pct < 5 || pct > 100)
                    {
                        resultMsg = "Brighten-By Percentage missing or out of range (5 - 100).";
                        break;
                    }

                    cm.BRTDeviceByPcnt(hc, ch, pct);
                    resultMsg = "House Code " + XConst.HCODES_I[hc] + " - Channel " + ch + " - " + XConst.FUNCTS_L[op] + " By " + pct + "% - OK";
                }
                else
                {
                    resultMsg = "Function missing or invalid.";
                    break;
                }


                err = false;
                break;
            }

            // true means failure and false means the command was sent.
            return err;
        }

        // Parse output and return final output for pages with SSI
        // Add to cam description file: *&rarr; <!--#macro PLUGIN.executeCM15.ServePageSSI(%filename%) -->  *
        public static String ServePageSSI(String pagename)
        {
            // A status macro has the form "<!--#" + house letter + unit number + " -->", e.g.
            // "<!--#B12 -->".
            string macroAll = "<!--#";
            string macroEnd = " -->";

            string inp, macro;
            // Plain concatenation; no separator is inserted between the DLL path, folder path and
            // page name.
            string basePath = XMain._dllpath + XMain._folderpath;
            string path = basePath + pagename;

            // return 404 if page does not exist or lies outside the page folder
            if (!IsInsideFolder(basePath, path) || System.IO.File.Exists(path) == false)
            {
                return XPages.Page404();
            }

            // The whole page is read into memory before any substitution.
            StreamReader sr = new StreamReader(path);
            inp = sr.ReadToEnd();
            sr.Close();
            sr.Dispose();

            // Pages without any macro are returned as read, without reading device status.
            if (inp.IndexOf(macroAll) < 0)
            {
                return inp;
            }

            // Status is read once, so all replacements on a page come from the same snapshot.
            CM15Stat cs = XMain._CM15.Status;

            StringBuilder sb = new StringBuilder(inp);

            for (int i = 0; i < 16; ++i)
            {
                // Houses whose prefix never appears in the page are skipped.
                macro = macroAll + XConst.HCODES_I[i];
                if (inp.IndexOf(macro) < 0)
                    continue;

                for (int j = 1; j <= 16; ++j)
                {
                    // The full macro includes the closing " -->", so "<!--#A1 -->" does not also
                    // match "<!--#A10 -->".
                    string macro2 = macro + j.ToString() + macroEnd;
                    // Unit j is bit j-1 of that house's word, e.g. house B unit 12 tests bit 11 of
                    // Status[1].
                    if (XDefs.TEST_BIT(cs.Status[i], j - 1))
                    {
                        // StringBuilder.Replace substitutes every occurrence of the macro.
                        sb.Replace(macro2, "On");
                    }
                    else
                    {
                        sb.Replace(macro2, "Off");
                    }
                }
            }

            return sb.ToString();

        }

        // Checks that the resolved path stays below the resolved base folder
        private static bool IsInsideFolder(string basePath, string path)
        {
            try
            {
                // An empty base resolves to the current directory with a trailing separator.
                string baseFull = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." + Path.DirectorySeparatorChar : basePath);
                string full = Path.GetFullPath(path);
                // The full path must be strictly longer than the base and start with it, ignoring
                // case, so the folder itself is rejected and a name with ".." that resolves above
                // the base fails the prefix test.
                return full.Length > baseFull.Length && full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // GetFullPath throws on malformed paths; these count as outside, giving the 404
                // page.
                return false;
            }
        }



    }
}
