/*
 * Writes "HH:mm:ss tag:text" to the console and adds errorStack on its own line when it is given.
 */
using System;

namespace CatalogueForms.Droid
{
    class Logger
    {
        public static void Message(string tag, string text, string errorStack = null)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + tag + ":" + text + (errorStack != null ? "\n" + errorStack : ""));
        }
    }
}
