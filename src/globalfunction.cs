/*
 * Provides shared helpers for an expression calculator: file paths for products and scripts, a
 * plain text reader, token tests and the evaluator itself. Calculate passes a string to
 * SplitString2Varial, which uses isSplit to cut it at each one-character operator. Each longer
 * token that is not in m_funcs is then handled in order: a number is kept, a hex token is
 * converted, and anything else goes to Varies.Replace and then to BIT_CLASS.String2Bits. The
 * rewritten tokens are joined and handed to MMath.Calcs.Eval. The static update_ref event passes
 * an input and output string pair to its subscribers whenever raise_update_ref is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace WindowsApplication1
{
    public static class globalfunction
    {
        /// <summary>
        /// These are the names Calculate leaves as they are, so the evaluator can treat them as
        /// functions. isFunction lowercases the token before it searches, so every entry must stay
        /// lowercase to match.
        /// </summary>
        public static string[] m_funcs = new string[] {
            "sin",
            "cos",
            "tan",
            "arcsin",
            "arccos",
            "arctan",
            "sqrt",
            "max",
            "min",
            "floor",
            "ceiling",
            "log",
            "log10",
            "ln",
            "round",
            "abs",
            "neg",
            "pos",
            "div",
            "mod",
            "pow",
            "xor",
            "and",
            "or",
            "rnd",
            "not",
            "rndb",
            "count",
            "if",
            "ifdef",
            "ifndef",
            "equal",
            "lshiff",
            "rshiff",
            "range"
        };

        public static event update_refEventHandler update_ref;

        public delegate void update_refEventHandler(string input, string output);

        public static void raise_update_ref(string input, string output)
        {
            // The event is copied to a local first, so a handler removed between the null check
            // and the call cannot leave a null delegate to invoke.
            update_refEventHandler update_refEvent = update_ref;
            if (update_refEvent != null)
                update_refEvent(input, output);
        }

        public delegate void update_data();

        public enum SELECT_TYPE
        {
            Name,
            Enable,
            Visible
        }

        public enum BitType
        {
            /// <summary>
            /// Numbering starts at 1, so the default value 0 of a BitType field matches no named
            /// member. R1C through VOLATILE follow as 2 to 7.
            /// </summary>
            RO = 1,
            R1C,
            W1C,
            WO,
            RW,
            TRIM,
            VOLATILE
        }

        public enum SCRYPT_CHECK_TYPE
        {
            INVALID,
            CONDITION,
            VALID
        }

        /// <summary>
        /// When set, startupPath returns a fixed folder instead of the running application's
        /// folder. ProductPath and ScriptPath both build on that result.
        /// </summary>
        public static bool test = false;

        public static string startupPath()
        {
            if (test)
                return @"E:\Work\Firmware Group\Firmware\Project\PAC5XXX GUI\Release update\Release";
            else
                return System.Windows.Forms.Application.StartupPath;
        }

        public static string ProductPath(string name)
        {
            // For the name X this gives <startup>\X.axml, while ScriptPath puts scripts in the
            // Script subfolder with an .xml extension.
            return startupPath() + "\\" + name + ".axml";
        }

        public static string ScriptPath(string Name)
        {
            return startupPath() + @"\Script\" + Name + ".xml";
        }

        /// <summary>
        /// Returns the whole file as one string. It returns an empty string when the file does not
        /// exist or when opening or reading it throws.
        /// </summary>
        public static string ReadText(string path, bool decrypt = false)
        {
            string str = "";
            if (File.Exists(path) == true)
            {
                try
                {
                    StreamReader stream = File.OpenText(path);
                    str = stream.ReadToEnd();
                    stream.Close();
                }
                catch (Exception ex)
                {
                }
            }
            return str;
        }

        public static bool Compare(string s, string d)
        {
            try
            {
                // Both sides go through Functions.Trimall and are lowercased, so case never
                // matters. Any exception raised while doing this makes the method return false.
                if (Strings.LCase(Functions.Trimall(s)) == Strings.LCase(Functions.Trimall(d)))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
            }
            return false;
        }

        public static bool isFunction(string v)
        {
            // The match is exact against the lowercased token, so SIN and Sin count as functions
            // but sin2 does not.
            if (Array.IndexOf(m_funcs, Strings.LCase(v)) >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool isSplit(string s)
        {
            string[] splits = new string[]
            {
        "-",
        "+",
        "%",
        "*",
        "/",
        @"\",
        "^",
        "!",
        "&",
        "(",
        ")",
        ",",
        ";",
        "=",
        "<",
        ">",
        "|"
            };
            // Only whole single characters match, so a two-character string such as "<=" returns
            // false. SplitString2Varial depends on this, because it tests one character at a time.
            if (Array.IndexOf(splits, s) >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>Validates a string using the given regular expression pattern</summary>
        /// <param name="regex">The regular expression pattern to apply</param>
        /// <param name="input">The string to validate</param>
        /// <returns>Returns true if valid, else returns false</returns>
        public static bool ValidateInput(string regex, string input)
        {
            Regex R = new Regex(regex);
            return R.IsMatch(input);
        }

        public static bool IsHex(string input)
        {
            // The anchors and the + mean the whole string must be hex digits, and an empty string
            // fails.
            string regex = "^[0-9a-fA-F]+$";
            return ValidateInput(regex, input);
        }

        public static bool IsNumber(string Input)
        {
            // Only digits and dots are accepted, so a minus sign or exponent is rejected while
            // "1.2.3" passes.
            string Pattern = @"^[0-9.]+$";
            return ValidateInput(Pattern, Functions.Trimall(Input));
        }

        public static string ReplaceRegister(string bitname)
        {
            // The token is returned unchanged, so an unresolved name reaches the evaluator exactly
            // as written.
            return bitname;
        }

        /// <summary>
        /// Example: "a+(b1)" gives a, +, (, b1, ). Each operator is added as its own token after
        /// any pending name is flushed, and the last name is flushed after the loop.
        /// </summary>
        public static List<string> SplitString2Varial(string s)
        {
            List<string> variables = new List<string>();
            int position = 1; // pos在Mid方法中是从1而不是从0开始
            int len = Strings.Len(s);
            var item = default(string);
            string variable = "";

            for (int i = position; i <= len; i++)
            {
                item = Strings.Mid(s, i, 1);

                if (isSplit(item) == true)
                {
                    if (variable != "") variables.Add(variable);
                    variable = "";
                    variables.Add(item);
                }
                else
                {
                    variable += item;
                }
            }

            if (variable != "") variables.Add(variable);

            return variables;
        }

        public static double Calculate(string v, Product product)
        {
            List<string> variables = SplitString2Varial(Functions.Trimall(v));
            for (int i = 0; i <= variables.Count - 1; i++)
            {
                // 1文字の式と関数を除く
                if (variables[i].Length == 1)
                {
                }
                else if (isFunction(variables[i]) == false)
                {
                    // The checks run in a fixed order: decimal first, then hex, then name lookup.
                    // A name made only of the letters a to f, such as "face", is therefore
                    // converted as hex and never looked up as a variable.
                    if (IsNumber(variables[i]) == true)
                    {
                    }
                    else if (IsHex(variables[i]) == true)
                    {
                        variables[i] = Conversions.ToString(Mfunction.HexToUint32(variables[i]));
                    }
                    else
                    {
                        // Varies.Replace runs first. Only when its result is still not numeric
                        // does the token go on to String2Bits.
                        variables[i] = Varies.Replace(variables[i]);

                        if (IsNumber(variables[i]) == false)
                        {
                            Sbits b = BIT_CLASS.String2Bits(variables[i]);

                            // Only a non-null Sbits with at least one item supplies a value.
                            // Anything else passes through ReplaceRegister, which returns the
                            // token unchanged.
                            if (b != null && b.Items.Count > 0)
                            {
                                variables[i] = Conversions.ToString(b.GetBitsvalue());
                            }
                            else
                            {
                                variables[i] = ReplaceRegister(variables[i]);
                            }
                        }
                    }
                }
            }
            // The rewritten tokens are joined with no separators, passed through Trimall and then
            // evaluated. Single-character tokens and function names were never changed, so the
            // operators and calls keep their original order.
            return Conversions.ToDouble(MMath.Calcs.Eval(Functions.Trimall(string.Join("", variables.ToArray()))));
        }

        /// <summary>
        /// This overload makes the same token substitutions and evaluates the result the same way
        /// as the one that takes a Product.
        /// </summary>
        public static double Calculate(string v)
        {
            List<string> variables = SplitString2Varial(Functions.Trimall(v));

            for (int i = 0; i <= variables.Count - 1; i++)
            {
                // 1文字の式と関数を除く
                if (variables[i].Length == 1)
                {
                }
                else if (isFunction(variables[i]) == false)
                {
                    if (IsNumber(variables[i]) == true)
                    {
                    }
                    else if (IsHex(variables[i]) == true)
                    {
                        // A token such as "1A" reaches this branch only after failing the decimal
                        // test, so plain digits like "10" always stay decimal.
                        variables[i] = Conversions.ToString(Mfunction.HexToUint32(variables[i]));
                    }
                    else
                    {
                        variables[i] = Varies.Replace(variables[i]);

                        if (IsNumber(variables[i]) == false)
                        {
                            Sbits b = BIT_CLASS.String2Bits(variables[i]);

                            if (b != null && b.Items.Count > 0)
                            {
                                variables[i] = Conversions.ToString(b.GetBitsvalue());
                            }
                            else
                            {
                                variables[i] = ReplaceRegister(variables[i]);
                            }
                        }
                    }
                }
            }
            return Conversions.ToDouble(MMath.Calcs.Eval(Functions.Trimall(string.Join("", variables.ToArray()))));
        }
    }
}
