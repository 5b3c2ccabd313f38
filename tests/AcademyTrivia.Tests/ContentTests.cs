/*
 * Checks the game's content against its XML sources. One test runs the game and compares every
 * question list Game1 loaded with the items of the matching XML file in the content folder. The
 * other writes settings, gamer data and profile sources to a temporary folder, builds them with
 * the MonoGame content builder and loads the built files back through a ContentManager. Both
 * compare through AssertFields, which matches each child element of a source with the public
 * property of the same name on the loaded object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Academy_Trivia;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using XMLContentShared;
using Xunit;

namespace AcademyTrivia.Tests
{
    public class ContentTests
    {
        /// <summary>The folder holding AcademyTrivia.sln, found upward from the test output.</summary>
        static string RepositoryRoot()
        {
            // Starts at the test output folder and climbs one parent at a time until a folder
            // holding the solution file is found.
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "AcademyTrivia.sln")))
            {
                // Trimming a trailing separator first makes GetDirectoryName return the parent
                // rather than the same folder.
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }

        /// <summary>Each element of the source item equals the property of that name.</summary>
        static void AssertFields(XElement source, object loaded)
        {
            // Only elements present in the source are checked, so a property with no matching
            // element is never compared.
            foreach (XElement field in source.Elements())
            {
                var property = loaded.GetType().GetProperty(field.Name.LocalName);
                // The element text is converted to the property's type with the invariant culture
                // before comparing, so "true" is compared as the bool true and "300" as the int
                // 300.
                Assert.Equal(Convert.ChangeType(field.Value, property.PropertyType, CultureInfo.InvariantCulture), property.GetValue(loaded));
            }
        }

        [Fact]
        public void Question_lists_load_with_every_field_of_the_source()
        {
            // In the default context this reruns the test in a fresh load context, so Game1's
            // static question lists start empty, and then returns here.
            if (Isolated.Elsewhere(this)) return;
            GameDriver.Play(game => Questions());
        }

        static IEnumerable Questions()
        {
            // One frame passes before anything is read, so the game has started and loaded its
            // content when the lists are compared.
            yield return null;
            // Every .xml file in Content/XML is taken, and exactly eight must be there.
            string[] files = Directory.GetFiles(Path.Combine(RepositoryRoot(), "AcademyTrivia", "Content", "XML"), "*.xml");
            Assert.Equal(8, files.Length);
            foreach (string file in files)
            {
                List<XElement> items = XDocument.Load(file).Root.Element("Asset").Elements("Item").ToList();
                // The file name plus "Questions" names a public static field of Game1: a file
                // name.xml is compared with the list nameQuestions.
                var loaded = (List<QuestionData>)typeof(Game1).GetField(Path.GetFileNameWithoutExtension(file) + "Questions").GetValue(null);
                // Equal counts let item i be compared with the i-th loaded question, in file
                // order.
                Assert.Equal(items.Count, loaded.Count);
                for (int i = 0; i < items.Count; i++)
                {
                    // Each item must carry seven fields, so an item missing one fails here instead
                    // of being passed over by AssertFields.
                    Assert.Equal(7, items[i].Elements().Count());
                    AssertFields(items[i], loaded[i]);
                }
            }
        }

        [Fact]
        public void Pipeline_writers_build_settings_gamer_data_and_profiles_that_load_back()
        {
            // A fresh folder for each run keeps builds from different runs apart.
            string dir = Path.Combine(Path.GetTempPath(), "trivia-pipeline-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The gamer source takes its element names from GamerData's own properties, so every
            // property is covered. Each property gets its index as text, except UserName, which
            // gets a name: the third property, for example, gets "2".
            var gamer = new XElement("Asset", new XAttribute("Type", "Shared:GamerData"),
                typeof(GamerData).GetProperties().Select((p, i) => new XElement(p.Name, p.Name == "UserName" ? "Gamer One" : i.ToString())));
            var sources = new Dictionary<string, XElement>
            {
                ["settings"] = XElement.Parse("<Asset Type='Shared:SettingsData'><GameReset>true</GameReset><Tutorial>false</Tutorial></Asset>"),
                ["gamer"] = gamer,
                ["profile"] = XElement.Parse("<Asset Type='Shared:Profile'><UserName>Player Two</UserName></Asset>"),
            };
            foreach (var source in sources)
            {
                // Each source is wrapped in an XnaContent root that declares the Shared prefix
                // used by its Type attribute, and it is saved as key.xml.
                new XElement("XnaContent", new XAttribute(XNamespace.Xmlns + "Shared", "XMLContentShared"), source.Value).Save(Path.Combine(dir, source.Key + ".xml"));
            }

            // The content builder runs as "dotnet mgcb" from the repository root, with both output
            // streams captured so they can serve as the failure message.
            var mgcb = new ProcessStartInfo("dotnet") { WorkingDirectory = RepositoryRoot(), RedirectStandardOutput = true, RedirectStandardError = true };
            // ArgumentList passes each switch as one argument, so paths with spaces stay whole.
            foreach (string arg in new[] { "mgcb", "/importer:XmlImporter", "/processor:PassThroughProcessor",
                "/reference:" + Path.Combine(AppContext.BaseDirectory, "ReadWriteAssembly.dll"), "/workingDir:" + dir,
                "/outputDir:" + Path.Combine(dir, "out"), "/intermediateDir:" + Path.Combine(dir, "obj"),
                "/build:settings.xml", "/build:gamer.xml", "/build:profile.xml" })
            {
                mgcb.ArgumentList.Add(arg);
            }
            using (Process process = Process.Start(mgcb))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                // The build must exit with code 0 and report all three assets built.
                Assert.True(process.ExitCode == 0 && output.Contains("3 succeeded"), output);
            }

            // Assets are loaded from the output folder by name, without an extension.
            using var content = new ContentManager(new GameServiceContainer(), Path.Combine(dir, "out"));
            AssertFields(sources["settings"], content.Load<SettingsData>("settings"));
            AssertFields(gamer, content.Load<GamerData>("gamer"));
            AssertFields(sources["profile"], content.Load<Profile>("profile"));
            Directory.Delete(dir, true);
        }
    }
}
