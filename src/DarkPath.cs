using System;
using System.IO;

using DarkLogger;

namespace DarkPath
{
    public static class DarkPath
    {

        /// <summary>
        /// Returns whichever separator is not the standard one. With '/' as standard this gives
        /// '\\', which ToPath converts or strips.
        /// </summary>
        static private char GetAltDirectorySeparatorChar()
        {
            if (GetDirectorySeparatorChar() == '\\')
            {
                return '/';
            }
            else
            {
                return '\\';
            }
        }

        static private char GetDirectorySeparatorChar()
        {
            return '/';
        }

        /// <summary>
        /// Standardizes a file path, essentially this returns a clean version of the string given, useful for normalizing paths to a single format.
        /// Ex: "\\path\\\\my//\//here" gives "/path/my/here"
        /// </summary>
        /// <param name="s"> Path string to standardize </param>
        /// <returns>   Provided path in standardized format </returns>
        static public string ToPath(this string s)
        {
            s = s.Replace("\r", "");
            s = s.Replace("\n", "");
            foreach (char x in Path.GetInvalidPathChars())
            {
                s = s.Replace(x.ToString(), "");
            }
            // Unify separators before collapsing, so "a\\/b" becomes "a//b" and is then collapsed
            // to "a/b".
            s = s.Replace(GetAltDirectorySeparatorChar().ToString(), GetDirectorySeparatorChar().ToString());

            string pattern = "";
            if (GetDirectorySeparatorChar() == '\\')
            {
                pattern = @"(?<![:])\\\\|^\\\\";
            }
            else
            {
                pattern = @"(?<![:])//|^//";
            }

            // Continue to replace the regex in pattern until there are no instances of said regex remaining
            while (System.Text.RegularExpressions.Regex.IsMatch(s, pattern))
            {
                s = System.Text.RegularExpressions.Regex.Replace(s, pattern, GetDirectorySeparatorChar().ToString());
            }

            // note: if the only thing in a path is a directory separator, it's pretty useless and is just removed
            while (s.Length > 0 && (s[s.Length - 1] == GetDirectorySeparatorChar() || s[s.Length - 1] == GetAltDirectorySeparatorChar()))
            {
                s = s.Remove(s.Length - 1, 1);
            }

            return s;
        }

        static public string ToWebPath(this string s)
        {
            return s.ToPath().Replace("\\", "/");
        }

        /// <summary>
        /// Used to indicate that a path should be the end of a chain,
        /// Removes any standard directory markers at the start of the provided path
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        static public string ToAdditivePath(this string s)
        {
            s = s.ToPath();

            // another note: if the only thing in a path is a directory separator, it's pretty useless and is just removed
            while (s.Length > 0 && (s[0] == GetDirectorySeparatorChar() || s[0] == GetAltDirectorySeparatorChar()))
            {
                s = s.Remove(0, 1);
            }

            return s;
        }


        /// <summary>
        /// Creates a path by using a combination of Path.Combine and our ToPath() function (above).
        /// Can be chained, ex: s.ToPath().CombinePath("another").CombinePath("and another");
        /// </summary>
        /// <param name="s">     String to append paths to </param>
        /// <param name="others"> Path to add on, this is fairly flexible and can deal with many separators </param>
        /// <returns>  Provided path combined with all following other paths, </returns>
        static public string CombinePath(this string s, params string[] others)
        {
            string path = s.ToPath();

            foreach (string other in others)
            {
                // While the result is still empty, the piece keeps its leading separator, so
                // "".CombinePath("/a") gives "/a".
                if (path == "")
                {
                    path = other.ToPath();
                }
                else
                {
                    // Leading separators are stripped so Path.Combine does not treat the piece as
                    // rooted and drop the path built so far.
                    string additive = other.ToAdditivePath();
                    try
                    {
                        path = Path.Combine(path, additive).ToPath();
                    }
                    catch (Exception e)
                    {
                        DebugLogger.Exception(e);
                        // The original exception is only logged. The thrown one carries both
                        // pieces that failed.
                        throw new Exception("Failed to combine path \"" + path + "\" and \"" + additive + "\"");
                    }
                }
            }

            return path;
        }

        static public string MakePathRelativeTo(this string s, string to)
        {
            s = s.ToPath();
            to = to.ToPath();

            string rel = s;
            // Both sides are normalized first, so "/a/b" relative to "/a/" gives "/b". Its leading
            // separator is kept. The base must end at a separator, so "/a/bc" is not relative to "/a/b".
            if (s.StartsWith(to) && (s.Length == to.Length || s[to.Length] == GetDirectorySeparatorChar()))
            {
                rel = s.Remove(0, to.Length);
            }

            return rel.ToPath();
        }

        static public bool PathEquals(this string s, string other)
        {
            if (s.ToPath() == other.ToPath())
            {
                return true;
            }
            return false;
        }

        static public string GetDirectoryPath(this string s)
        {
            // Normalizing first drops trailing separators, so "a/b/" gives "a" rather than "a/b".
            return Path.GetDirectoryName(s.ToPath());
        }

    }
}
