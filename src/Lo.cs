/*
 * Logging helpers: g returns at once when WESS.Production is set and otherwise formats its
 * arguments, and String formats them inside brackets.
 */
using UnityEngine;
using System.IO;

public static class Lo
{
    static StreamWriter Streamer = null;

    public static void g(params object[] args)
    {
        if (BriveVia.Engine.Constant.WESS.Production)
        {
            return;
        }
        string textToLog = Formater(false, args);
    }

    public static string String(params object[] args)
    {
        return Formater(true, args);
    }

    private static string Formater(bool brackets, object[] args)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        if (brackets)
        {
            sb.Append('[');
        }
        // One {i} slot per argument, so String("a", 5) builds "[{0} {1} ]" and returns "[a 5 ]".
        for (int i = 0; i < args.Length; i++)
        {
            sb.Append("{");
            sb.Append(i);
            sb.Append("} ");
        }
        if (brackets)
        {
            sb.Append(']');
        }
        return string.Format(sb.ToString(), args);
    }

    private static void SetupStreamer()
    {
    }
}
