/*
 * Checks Utilities.ReadFromFile against a commands XML file. A well-formed file with two
 * CommandList elements yields the group name and each command's attributes in document order. The
 * "true"/"false" attributes are read as booleans, and an empty UpdatesDescription stays an empty
 * string. A truncated file, and a missing file after the finally block deletes it, must both give
 * null rather than throw.
 */
using System;
using System.IO;
using LanneVio.PackageData;
using Xunit;

namespace LanneVio.Tests
{
    public class CommandsFileTests
    {
        [Fact]
        public void ReadFromFile_ReadsTheCommandsXml_AndGivesNullForAMissingOrMalformedFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "Commands-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                File.WriteAllText(path,
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Commands GroupName=\"Civil Tools\">\n" +
                    "  <CommandList Local=\"_MFIND\" Global=\"MFIND\" Description=\"Finds objects\" UpdatesDescription=\"Faster search\" IsNew=\"true\" IsUpdated=\"false\" />\n" +
                    "  <CommandList Local=\"_MTRACE\" Global=\"MTRACE\" Description=\"Traces a profile\" UpdatesDescription=\"\" IsNew=\"false\" IsUpdated=\"true\" />\n" +
                    "</Commands>\n");

                Commands commands = Utilities.ReadFromFile(path);

                Assert.Equal("Civil Tools", commands.GroupName);
                Assert.Equal(2, commands.CommandList.Count);
                Command find = commands.CommandList[0];
                // The six fields are packed into arrays so one assertion compares them all, in the
                // order Local, Global, Description, UpdatesDescription, IsNew, IsUpdated.
                Assert.Equal(new object[] { "_MFIND", "MFIND", "Finds objects", "Faster search", true, false },
                    new object[] { find.Local, find.Global, find.Description, find.UpdatesDescription, find.IsNew, find.IsUpdated });
                Command trace = commands.CommandList[1];
                Assert.Equal(new object[] { "_MTRACE", "MTRACE", "Traces a profile", "", false, true },
                    new object[] { trace.Local, trace.Global, trace.Description, trace.UpdatesDescription, trace.IsNew, trace.IsUpdated });

                File.WriteAllText(path, "<Commands GroupName=\"Civil Tools\"><CommandList Local=");
                Assert.Null(Utilities.ReadFromFile(path));
            }
            finally
            {
                File.Delete(path);
            }

            // This runs after the finally block, so the path no longer exists.
            Assert.Null(Utilities.ReadFromFile(path));
        }
    }
}
