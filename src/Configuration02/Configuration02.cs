/*
 * Builds a runnable Python configuration by prepending a helper class to the config file's text,
 * writing both to one temporary file and executing it in a new IronPython runtime. The resulting
 * script scope is returned as object so callers can read its variables dynamically.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using IronPython.Hosting;
using Microsoft.Scripting.Hosting;

namespace Configuration02
{
    public class DynamicConfig
    {
        //C# が python のオブジェクト型に依存しないようにするために
        // Python のソースファイルに記述したクラスを CombinePythonCodeメソッドで
        // コンパイル前に挿入して結合します
        private const string ObjectLiteralInPython = @"
class Object:
    def __init__(self, **kwds):
        self.__dict__.update(kwds)
";

        private static string CombinePythonCode(string source1, string source2)
        {
            // The file name is fixed, so each call overwrites the previous combined script.
            var path = Path.Combine(Path.GetTempPath(), "CombinedPython.py");
            var text = new StringBuilder(1024);
            text.Append(source1).AppendLine();
            text.Append(source2).AppendLine();

            File.WriteAllText(path, text.ToString());
            return path; 
        }

        public static object Load(string configFileName = "config.py")
        {
            // The config file is looked up beside the executing assembly, not in the current
            // directory.
            var path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), configFileName);
            ScriptRuntime runtime = Python.CreateRuntime();  // ソースファイル解析準備オブジェクトの取得

            //ソールファイルの解析
            return runtime.UseFile(CombinePythonCode(ObjectLiteralInPython, File.ReadAllText(path)));
        }
    }
}
