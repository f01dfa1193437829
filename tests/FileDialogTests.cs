/*
 * Clicks the three sample buttons in the CanvasSample scene. Each dialog's answer is read as one
 * line of Console input: a path, or an empty line for a cancelled dialog. Files go to a pool-tests
 * folder under the temp directory, and each test reads back the written file, the output text or
 * the logged lines.
 */
using System.IO;
using System.Linq;
using StbImageSharp;
using Xunit;

namespace Tests
{
    /// <summary>The three file-dialog samples; a dialog's answer is the next input line.</summary>
    public class FileDialogTests
    {
        /// <summary>
        /// Creates the folder if it is missing and deletes any earlier file with this name, so a
        /// test sees only what it writes itself. File.Delete does nothing when the file is absent.
        /// </summary>
        static string Temp(string name)
        {
            var directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pool-tests"));
            var path = Path.Combine(directory.FullName, name);
            File.Delete(path);
            return path;
        }

        [Fact]
        public void SaveFileTextWritesTheSampleText()
        {
            var path = Temp("sample.txt");
            var app = new App("CanvasSample", path + "\n").Do("click SaveFileText");
            Assert.Contains("dialog: save file", app.Out.ToString());
            Assert.Equal("Example text created by StandaloneFileBrowser", File.ReadAllText(path));
        }

        [Fact]
        public void SaveFileImageWritesA100By100RedPng()
        {
            var path = Temp("sample.png");
            new App("CanvasSample", path + "\n").Do("click SaveFileImage");
            var image = ImageResult.FromMemory(File.ReadAllBytes(path), ColorComponents.RedGreenBlue);
            Assert.Equal((100, 100), (image.Width, image.Height));
            // After decoding as RGB, byte i belongs to channel i % 3. Every red byte must be 255
            // and every green and blue byte must be 0, so the first pixel is the bytes 255,0,0.
            Assert.True(image.Data.Select((b, i) => i % 3 == 0 ? b == 255 : b == 0).All(ok => ok));
        }

        [Fact]
        public void OpenFileTextShowsTheFilesText()
        {
            var path = Temp("open.txt");
            File.WriteAllText(path, "rack 1: 14 balls\nrack 2: 15 balls");
            var app = new App("CanvasSample", path + "\n").Do("click OpenFileText");
            Assert.Equal("rack 1: 14 balls\nrack 2: 15 balls", app.Text("output"));
        }

        [Fact]
        public void CancelledDialogsWriteAndShowNothing()
        {
            // The three empty lines answer the three dialogs in turn. The output text is preset to
            // kept, so the test can see that no dialog changed it.
            var app = new App("CanvasSample", "\n\n\n");
            app.Get<UnityEngine.UI.Text>("output").text = "kept";
            app.Do("click SaveFileText", "click SaveFileImage", "click OpenFileText");
            // Each click still logs one dialog line, so exactly three lines start with dialog.
            Assert.Equal(3, app.Out.ToString().Split('\n').Count(l => l.StartsWith("dialog: ")));
            Assert.Equal("kept", app.Text("output"));
            Assert.Equal("", app.Errors.ToString());
        }
    }
}
