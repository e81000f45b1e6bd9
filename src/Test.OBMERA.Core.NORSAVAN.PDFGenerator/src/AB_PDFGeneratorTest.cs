/*
 * Unit tests for AB_PDFGenerator: they check the default options read through its string indexer,
 * that an option set through the indexer reads back unchanged, and that rendering a TestModel
 * through a .cshtml template yields output both as a file and as a stream. Each test builds its
 * own generator, so no state is shared between tests.
 */
namespace Test.OBMERA.Core.NORSAVAN.PDFGenerator
{
    using global::OBMERA.Core.NORSAVAN.PDFGenerator;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Model handed to the generator in the two generation tests, carrying a title, a small
    /// key/value map and a name.
    /// </summary>
    public class TestModel {
        public string Title { get; set; }
        public Dictionary<string, string> Data { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    ///This is a test class for AB_PDFGeneratorTest and is intended
    ///to contain all AB_PDFGeneratorTest Unit Tests
    ///</summary>
    [TestClass()]
    public class AB_PDFGeneratorTest
    {
        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext { get; set; }

        /// <summary>
        ///A test for AB_PDFGenerator Constructor
        ///</summary>
        [TestMethod()]
        public void AB_PDFGeneratorConstructorTest()
        {
            AB_PDFGenerator<object> target = new AB_PDFGenerator<object>();
            Assert.IsNotNull(target, "Constructor for AB_PDFGenerator returned null object");
            // Options are keyed by command-line-style names such as "--page-size", and a fresh
            // generator already holds these defaults.
            Assert.AreEqual("Letter", target["--page-size"], "Default page size is incorrect");
            Assert.AreEqual("Portrait", target["--orientation"], "Default orientation is incorrect");
        }

        /// <summary>
        ///A test for am_GenerateToFile
        ///</summary>
        [TestMethod()]
        public void am_GenerateToFileTest()
        {
            AB_PDFGenerator<TestModel> target = new AB_PDFGenerator<TestModel>();
            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("Alpha", "Beta");
            data.Add("Gamma", "Ray");
            TestModel model = new TestModel { Title = "Sample Document", Data = data, Name = "Smith" };
            // The path is relative to the test's working directory, climbing three levels, and
            // backslashes are swapped for the platform separator so it also resolves where the
            // separator is '/'.
            string templateFileName = @"..\..\..\src\template.cshtml".Replace('\\', Path.DirectorySeparatorChar);
            string outputFile = Path.GetTempPath() + "test.pdf";
            // Removing any earlier output first means the existence check below can only pass if
            // this run wrote the file.
            if (File.Exists(outputFile))
                File.Delete(outputFile);
            
            target.am_GenerateToFile(model, templateFileName, outputFile, false);

            // Only the file's existence is asserted, not its content.
            Assert.IsTrue(File.Exists(outputFile), "PDF file wasn't generated");
        }

        /// <summary>
        ///A test for Item
        ///</summary>
        [TestMethod()]
        public void ItemTest()
        {
            AB_PDFGenerator<object> target = new AB_PDFGenerator<object>();
            string key = "--sample";
            // The value holds embedded double quotes, so the round trip shows the indexer stores
            // and returns it without stripping or escaping them.
            string expected = "\"quoted string\"";
            target[key] = expected;
            string actual = target[key];
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for am_GenerateToStream
        ///</summary>
        [TestMethod()]
        public void am_GenerateToStreamTest()
        {
            AB_PDFGenerator<TestModel> target = new AB_PDFGenerator<TestModel>();
            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("Alpha", "Beta");
            data.Add("Gamma", "Ray");
            TestModel model = new TestModel { Title = "Sample Document", Data = data, Name = "Smith" };
            string templateFileName = @"..\..\..\src\template.cshtml".Replace('\\', Path.DirectorySeparatorChar);
            Stream actual = target.am_GenerateToStream(model, templateFileName, false);
            Assert.IsNotNull(actual, "Stream shouldn't be null");
            // A length above 100 bytes is only a coarse sanity check that something substantial
            // was produced.
            Assert.IsTrue(actual.Length > 100, "Stream is too short to be correct");
        }
    }
}
