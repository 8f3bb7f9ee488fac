/*
 * Runs the EmbedAssets entry point against a temporary folder holding a Media subfolder, then
 * checks the generated Media.as for one class with an embedded constant per media file.
 */
using System.IO;
using System.Reflection;
using Xunit;

namespace EmbedAssets.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void WritesOneClassForASubfolder()
        {
            var root = Directory.CreateTempSubdirectory().FullName;
            Directory.CreateDirectory(Path.Combine(root, "Media"));
            // The upper-case .JPG extension still yields a Photo constant, and the .txt file must
            // produce nothing.
            foreach (var name in new[] { "boom.wav", "Photo.JPG", "notes.txt" })
            {
                File.WriteAllText(Path.Combine(root, "Media", name), "");
            }
            var before = Directory.GetCurrentDirectory();
            // Main gets an empty argument array, so it scans the current directory, which is
            // restored in finally.
            Directory.SetCurrentDirectory(root);
            try
            {
                Assembly.Load("EmbedAssets").EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Directory.SetCurrentDirectory(before);
            }
            var text = File.ReadAllText(Path.Combine(root, "Media.as"));
            Assert.Contains("public class Media", text);
            Assert.Contains("[Embed(source=\"./Media/boom.wav\")]", text);
            Assert.Contains("public static const boom: Class;", text);
            Assert.Contains("public static const Photo: Class;", text);
            // notes.txt must not appear anywhere in the output.
            Assert.DoesNotContain("notes", text);
            Directory.Delete(root, true);
        }
    }
}
