/*
 * Opens the installer's built executable and checks its embedded content by the resource names the
 * program uses: media, archives holding expected file paths, fifty WPF images, and fifty links in
 * finish's constructor. Each check reads bytes, archive entries, a resource table or IL without
 * running the program.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using Mono.Cecil;
using Mono.Cecil.Cil;
using SharpCompress.Archives;
using Xunit;

namespace Final_installer.Tests
{
    /// <summary>
    /// Reads the built program's resources by the names its code builds; no WPF type is touched.
    /// </summary>
    public class ResourceTests
    {
        /// <summary>
        /// Loaded once for all tests. From a test output folder such as tests/bin/Debug/net48, the
        /// four .. steps reach the repository root and then src/bin/Debug/net48. The program must
        /// be built in Debug for net48 before these tests run.
        /// </summary>
        static readonly Assembly program = Assembly.LoadFrom(Path.Combine(
            Path.GetDirectoryName(typeof(ResourceTests).Assembly.Location),
            "../../../../src/bin/Debug/net48/Final_installer.exe"));

        [Theory]
        [InlineData("Final_installer.8.mp4")]
        [InlineData("Final_installer.assets.1.mp3")]
        [InlineData("Final_installer.assets.2.mp3")]
        [InlineData("Final_installer.assets.4.mp3")]
        public void Media_is_embedded_under_the_name_extract_builds(string name)
        {
            using Stream stream = program.GetManifestResourceStream(name);
            // Null means no manifest resource has exactly this name, and a zero length would mean
            // an empty embedded file.
            Assert.NotNull(stream);
            Assert.True(stream.Length > 0);
        }

        [Theory]
        [InlineData("Final_installer.zelda.nestopia.7z", "nestopia_1.51.0-win32/nestopia.exe")]
        [InlineData("Final_installer.zelda.Legend_of_Zelda.7z", "Legend_of_Zelda/Legend_of_Zelda.nes")]
        [InlineData("Final_installer.zelda.Zelda_2_The_Adventure_of_Link.7z", "Zelda_2_The_Adventure_of_Link/Zelda_2_The_Adventure_of_Link.nes")]
        [InlineData("Final_installer.mario.Super_Mario_Bros.7z", "Super_Mario_Bros.nes")]
        [InlineData("Final_installer.mario.Super_Mario_Bros2.7z", "Super_Mario_Bros2.nes")]
        [InlineData("Final_installer.mario.Super_Mario_Bros3.7z", "Super_Mario_Bros3.nes")]
        [InlineData("Final_installer.mario.Super_Mario_World.7z", "Super_Mario_World.nes")]
        [InlineData("NorveNor.assets.localization.7z", "localization/placeholder.txt")]
        public void Archive_holds_the_file_at_the_path_the_code_starts(string name, string path)
        {
            using Stream stream = program.GetManifestResourceStream(name);
            using IArchive archive = ArchiveFactory.Open(stream);
            // Only file entries are compared, and a key must match exactly, including its folder
            // prefix and forward slashes. So Super_Mario_Bros.nes passes only at the archive root.
            Assert.Contains(path, archive.Entries.Where(entry => !entry.IsDirectory).Select(entry => entry.Key));
        }

        [Fact]
        public void Suggestion_images_are_wpf_resources()
        {
            using var reader = new ResourceReader(program.GetManifestResourceStream("Final_installer.g.resources"));
            var keys = reader.Cast<DictionaryEntry>().Select(entry => (string)entry.Key).ToList();
            // Checks loc/1.png through loc/50.png and ignores any other keys in the table.
            for (int i = 1; i <= 50; i++)
            {
                Assert.Contains("loc/" + i + ".png", keys);
            }
        }

        [Fact]
        public void Every_suggestion_link_is_a_web_address()
        {
            // The strings that finish's constructor stores into its links array, read from the IL.
            using var module = ModuleDefinition.ReadModule(program.Location);
            // Keeps each ldstr directly followed by stelem.ref, meaning a literal stored straight
            // into an array slot. Strings the constructor uses any other way are skipped.
            var links = module.GetType("Final_installer.finish").Methods.Single(method => method.IsConstructor && !method.IsStatic)
                .Body.Instructions.Where(op => op.OpCode == OpCodes.Ldstr && op.Next.OpCode == OpCodes.Stelem_Ref)
                .Select(op => (string)op.Operand).ToList();
            Assert.Equal(50, links.Count);
            Assert.All(links, link => Assert.True(Uri.TryCreate(link, UriKind.Absolute, out Uri uri) && uri.Scheme == "https", link));
        }
    }
}
