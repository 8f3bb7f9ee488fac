/*
 * Generates one ActionScript class per subdirectory of the working directory, declaring each image
 * or audio file in it as an embedded static constant. Main passes every subdirectory to
 * CreateAssetClass, which writes a file named after the folder, with an .as extension, into the
 * working directory.
 */
using System.IO;

namespace EmbedAssets
{
    class Program
    {
        static string[] extentions = {".png", ".jpg", ".jpeg", ".mp3", ".wav" };
        static void CreateAssetClass(DirectoryInfo dir)
        {
            using StreamWriter sw = new StreamWriter(dir.Name+".as");

            sw.WriteLine("// AUTOMATICALLY GENRATED CODE");
            sw.WriteLine("package assets");
            sw.WriteLine("{");
            sw.WriteLine("\tpublic class " + dir.Name);
            sw.WriteLine("\t{");
            foreach (var fi in dir.GetFiles())
            {
                foreach (var ext in extentions)
                {
                    // The case-insensitive match lets "Logo.PNG" count as ".png"; files with other
                    // extensions get no entry.
                    if (string.Equals(fi.Extension, ext, System.StringComparison.OrdinalIgnoreCase))
                    {
                        // Cuts the matched extension's length, so "hero.wav" becomes constant
                        // "hero".
                        var resName = fi.Name.Substring(0, fi.Name.Length - ext.Length);
                        sw.WriteLine("\t\t[Embed(source=\"./" + dir.Name + "/" + fi.Name + "\")]");
                        sw.WriteLine("\t\tpublic static const " + resName + ": Class;");
                        break;
                    }
                }
            }
            sw.WriteLine("\t}");
            sw.WriteLine("}");
            sw.Close();
        }
        static void Main(string[] args)
        {
            DirectoryInfo DirSource = new DirectoryInfo("./");
            foreach (DirectoryInfo diSourceSubDir in DirSource.GetDirectories())
            {
                CreateAssetClass(diSourceSubDir);
            }
        }
    }
}
