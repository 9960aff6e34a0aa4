/*
 * Checks by plain text matching whether source text declares a method with a given return type,
 * name and parameter types. The bool overload tests the first line containing "returnType name".
 * On a mismatch it calls the int overload repeatedly; that overload resumes from a moving
 * character offset and reports 0 (none left), 1 (match) or 2 (wrong parameters). readClass loads a
 * file's whole text for scanning.
 */
using System;
using System.IO;

namespace RuneScape_Interface_Maker
{
    public class ClassScanner
    {
        public static bool HasMethod(String text, String name, String methodType, String[] parameterTypes)
        {
            // The key is found with Contains, so "void draw" also matches a line declaring "void
            // drawAll".
            String method = methodType + " " + name;

            text = text.Replace("\r", "");

            String[] lines = text.Split('\n');

            bool reachedMethod = false;
            String methodLine = "";

            foreach (String line in lines)
            {
                if (line.Contains(method))
                {
                    reachedMethod = true;
                    methodLine = line;
                    break;
                }
            }

            if (!reachedMethod)
                return false;

            // Everything after the first '('. If the line has no '(', IndexOf gives -1 and the
            // whole line is kept.
            String args = methodLine.Substring(methodLine.IndexOf('(') + 1);
            // One past where the key first occurs, so the next search skips this occurrence.
            int startIndex = text.IndexOf(method) + 1;

            //First split into types

            String[] types = args.Split(')')[0].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            bool matched = true;

            // Only the first word of each comma-separated parameter is compared. "public void
            // f(int a, String b) {" yields "int" and "String", and "()" yields no types, which
            // matches an empty array.
            if (types.Length != parameterTypes.Length)
            {
                matched = false;
            }
            else
            {
                for (int i = 0; i < types.Length; i ++)
                {
                    String type = types[i];
                    if (!type.Trim().Split(' ')[0].Equals(parameterTypes[i]))
                    {
                        matched = false;
                    }
                }
            }

            if (!matched)
            {
                int found = HasMethod(text, name, methodType, parameterTypes, ref startIndex);
                int test = found;

                // Each call moves startIndex past one more occurrence. A result of 2 means that
                // occurrence had the wrong parameters, so the search continues until 1 (found) or
                // 0 (none left).
                if (found != 1 && found != 0)
                {
                    do
                    {
                        test = HasMethod(text, name, methodType, parameterTypes, ref startIndex);
                    } while (test == 2);
                }
                if (test == 0)
                    return false;
                if (test == 1)
                    return true;
                
            }
            return true;
        }

        public static int HasMethod(String text, String name, String methodType, String[] parameterTypes, ref int startIndex)
        {
            String method = methodType + " " + name;

            if (!(startIndex < text.Length - 1))
                return 0;

            text = text.Substring(startIndex);

            text = text.Replace("\r", "");

            String[] lines = text.Split('\n');

            bool reachedMethod = false;
            String methodLine = "";

            foreach (String line in lines)
            {
                if (line.Contains(method))
                {
                    reachedMethod = true;
                    methodLine = line;
                    break;
                }
            }

            if (!reachedMethod)
                return 0;

            String args = methodLine.Substring(methodLine.IndexOf('(') + 1);

            // startIndex stays absolute: the match's offset in the remaining text, plus one, is
            // added to it, so each call advances by at least one character.
            startIndex += text.IndexOf(method) + 1;

            //First split into types

            String[] types = args.Split(')')[0].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            if (types.Length != parameterTypes.Length)
                return 2;

            for (int i = 0; i < types.Length; i++)
            {
                String type = types[i].Trim().Split(' ')[0];
                // Unlike the bool overload, the expected type is also cut at its first space here.
                String requiredType = parameterTypes[i].Split(' ')[0];
                if (!type.Equals(requiredType))
                {
                    return 2;
                }
            }

            return 1;
        }
        public static String readClass(String filename)
        {
            StreamReader r = new StreamReader(File.OpenRead(filename));
            String data = r.ReadToEnd();
            r.Close();
            return data;
        }
    }
}
