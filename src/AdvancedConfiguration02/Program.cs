/*
 * Loads a Python configuration dynamically, prints its page colours and font, then waits for
 * Enter.
 */
using System;


namespace AdvancedConfiguration02
{
    class Program
    {
        static void Main(string[] args)
        {
            // Members below resolve at run time, so a missing setting fails only when it is read.
            dynamic config = Configuration02.DynamicConfig.Load("config.py");
            var page = config.PageAppearance;
            Console.WriteLine(string.Format("Color:BackGround:{0}, Foreground:{1}, Font:{2}, Font.Size:{3}", page.Color.Background, page.Color.Foreground, page.Font.Name, page.Font.Size));
            System.Console.ReadLine();
        }
    }
}
